/*
 * Bool signal from BaseMiniGameMediator: false after a step switch, true on a full mini-game
 * reset.
 */
using strange.extensions.signal.impl;

namespace WelbeVel.Modules.MiniGames.Config {
    public class ResetStateSignal : Signal<bool> {

    }
}
