using System;
using WelbeVel.Modules.Common.Views;

namespace WelbeVel.Modules.MiniGames.Views {
    /// <summary>
    /// The button that ends the mini-game.
    /// </summary>
    public class EndMiniGameButtonView : ButtonView {

        public event Action OnClick;

        protected override void onClick() {
            if(OnClick != null) {
                OnClick();
            }
        }
    }
}
