using strange.extensions.context.impl;

namespace WelbeVel.Modules.MiniGames.Config {
    /// <summary>
    /// Root of a mini-game scene; the mini-game's views are its children.
    /// </summary>
    public class MiniGameRoot : ContextView {

        public MiniGameRoot() {
        }

        private void Awake() {
            // Built in Awake, so the bindings exist before the child views register.
            context = new MiniGameContext(this);
        }
    }
}
