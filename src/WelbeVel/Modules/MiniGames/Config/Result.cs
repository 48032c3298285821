/*
 * Value holding a mini-game's outcome: its name, how many states it has and how many were
 * completed. The helpers scale the completed-to-total ratio into a percentage, a share of a reward
 * amount, or a star count. The == and != operators compare all three fields, so two results are
 * equal only when name, total and completed count all match.
 */
namespace WelbeVel.Modules.MiniGames.Config {
    public struct Result {

        private MiniGameName _name;
        private int _totalStates;
        private int _completedStates;

        public Result(MiniGameName name, int total, int completed) {
            _name = name;
            _totalStates = total;
            _completedStates = completed;
        }

        public MiniGameName Name {
            get { return _name; }
        }

        public int TotalStates {
            get { return _totalStates; }
        }

        public int CompletedStates {
            get { return _completedStates; }
        }

        public float Percentage {
            get { return Fraction * 100; }
        }

        /// <summary>
        /// The int-to-float cast avoids integer division: 3 of 4 gives 0.75, not 0. With a total of
        /// zero the float division gives NaN for 0/0 and Infinity otherwise, rather than throwing.
        /// </summary>
        public float Fraction {
            get { return (float)_completedStates / _totalStates; }
        }

        private float ReturnFraction(float current, float maximum) {
            return current / maximum;
        }

        private float ReturnPercentage(float current, float maximum) {
            return ReturnFraction(current, maximum) * 100;
        }

        private float ReturnOnePercent(float amount) {
            return amount / 100;
        }

        /// <summary>
        /// Takes one percent of the amount and multiplies it by the completion percentage: with 3
        /// of 4 states done and 200 to win, 2 × 75 = 150.
        /// </summary>
        public float CalculateResult(float totalAmountToWin) {
            return ReturnOnePercent(totalAmountToWin) * ReturnPercentage(_completedStates, _totalStates);
        }

        /// <summary>
        /// Scales the completion percentage to the star range: 3 of 4 states with 3 max stars gives
        /// 75 × 0.03 = 2.25, left unrounded.
        /// </summary>
        public float CalculateStars(float maxStars) {
            return ReturnPercentage(_completedStates, _totalStates) * (maxStars / 100);
        }

        public static bool operator ==(Result a, Result b) {
            if(System.Object.ReferenceEquals(a, b)) {
                return false;
            }
            if(a._name == b._name && a._totalStates == b._totalStates && a._completedStates == b._completedStates) {
                return true;
            }
            else {
                return false;
            }
        }

        public static bool operator !=(Result a, Result b) {
            if(System.Object.ReferenceEquals(a, b)) {
                return false;
            }
            if(a._name != b._name || a._totalStates != b._totalStates || a._completedStates != b._completedStates) {
                return true;
            }
            else {
                return false;
            }
        }
    }
}
