/*
 * Carries a Result from BaseMiniGameMediator to BaseMiniGameResultMediator when a mini-game ends.
 */
using strange.extensions.signal.impl;

namespace WelbeVel.Modules.MiniGames.Config {
    public class SubmitResultSignal : Signal<WelbeVel.Modules.MiniGames.Config.Result> {

    }
}
