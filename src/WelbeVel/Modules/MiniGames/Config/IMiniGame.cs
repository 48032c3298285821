namespace WelbeVel.Modules.MiniGames.Config {
    /// <summary>
    /// Marks the view that runs a mini-game.
    /// </summary>
    public interface IMiniGame {

    }
}
