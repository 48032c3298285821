namespace WelbeVel.Modules.MiniGames.Config {
    /// <summary>
    /// The mini-games, each with its own scene. Same order as MiniGameType, which is cast to it.
    /// </summary>
    public enum MiniGameName {
        Braiding,
        Dressup,
        HairSalon,
        Makeup,
        Manicure,
        Pedicure,
        Spa
    }
}
