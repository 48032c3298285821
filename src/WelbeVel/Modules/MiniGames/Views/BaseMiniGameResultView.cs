using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.MiniGames.Config;

namespace WelbeVel.Modules.MiniGames.Views {
    /// <summary>
    /// Shows a finished mini-game's result as filled star images, out of the settings' maximum.
    /// </summary>
    public class BaseMiniGameResultView : View {

        [SerializeField]
        [Header("Star Images")]
        private Image[] _stars;

        internal void Init() {
            FillStars(0);
        }

        internal void CleanUp() {
            FillStars(0);
        }

        /// <summary>
        /// Stars fill in order and the last one may be partly filled, e.g. 1 of 2 states with 3
        /// stars fills one and a half.
        /// </summary>
        internal void onResult(Result result) {
            FillStars(result.CalculateStars(Global.MaxStars));
        }

        private void FillStars(float stars) {
            // fillAmount is clamped to 0..1, so stars past the count stay empty.
            for(int i = 0 ; i < _stars.Length ; i++) {
                _stars[i].fillAmount = stars - i;
            }
        }
    }
}
