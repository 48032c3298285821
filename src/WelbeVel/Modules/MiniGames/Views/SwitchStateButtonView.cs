using System;
using UnityEngine;
using WelbeVel.Modules.Common.Views;

namespace WelbeVel.Modules.MiniGames.Views {
    /// <summary>
    /// A prev or next button; a click passes on its step offset, e.g. -1 for prev and 1 for next.
    /// </summary>
    public class SwitchStateButtonView : ButtonView {

        [SerializeField]
        [Header("Step")]
        private int _step;

        public event Action<int> OnClick;

        protected override void onClick() {
            if(OnClick != null) {
                OnClick(_step);
            }
        }
    }
}
