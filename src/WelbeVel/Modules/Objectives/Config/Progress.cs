using UnityEngine;

namespace WelbeVel.Modules.Objectives.Config
{
    /// <summary>
    /// A value between a minimum and a maximum, e.g. (0, 5, 2.5) is half way. The value is kept
    /// within the range, so a value past the maximum counts as exactly complete.
    /// </summary>
    public struct Progress
    {
        private readonly float _min;
        private readonly float _max;
        private float _value;

        public Progress(float min, float max, float value)
        {
            _min = min;
            _max = max;
            _value = Mathf.Clamp(value, min, max);
        }

        /// <summary>
        /// Clamped to the range on set, e.g. 1.05 of (0, 1) is stored as 1.
        /// </summary>
        public float Value
        {
            get { return _value; }
            set { _value = Mathf.Clamp(value, _min, _max); }
        }

        /// <summary>
        /// From 0 at the minimum to 1 at the maximum. An empty range, as in a default Progress,
        /// gives 0.
        /// </summary>
        public float ProgressValue
        {
            get
            {
                if (_max <= _min) { return 0f; }

                return (_value - _min) / (_max - _min);
            }
        }

        /// <summary>
        /// From 0 to 100; exactly 100 once the value reaches the maximum.
        /// </summary>
        public float Percentage
        {
            get { return ProgressValue * 100f; }
        }
    }
}
