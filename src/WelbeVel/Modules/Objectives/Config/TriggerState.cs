namespace WelbeVel.Modules.Objectives.Config
{
    /// <summary>
    /// What a trigger tells the actions of its mini-game: start acting or stop.
    /// </summary>
    public enum TriggerState
    {
        Start,
        Stop
    }
}
