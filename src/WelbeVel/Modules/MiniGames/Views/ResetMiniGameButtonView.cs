using System;
using WelbeVel.Modules.Common.Views;

namespace WelbeVel.Modules.MiniGames.Views {
    /// <summary>
    /// The button that takes the mini-game back to its first step.
    /// </summary>
    public class ResetMiniGameButtonView : ButtonView {

        public event Action OnClick;

        protected override void onClick() {
            if(OnClick != null) {
                OnClick();
            }
        }
    }
}
