using System;

namespace WelbeVel.Modules.MiniGames.Config {
    /// <summary>
    /// One objective state of a mini-game; it reports itself when completed.
    /// </summary>
    public interface IState {

        event Action<IState> OnCompleted;
    }
}
