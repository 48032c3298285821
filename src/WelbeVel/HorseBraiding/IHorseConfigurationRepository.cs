namespace WelbeVel.HorseBraiding
{
    /// <summary>
    /// The stored horse configurations, looked up by the horse ID as a string.
    /// </summary>
    public interface IHorseConfigurationRepository
    {
        HorseConfiguration Get(string id);

        HorseConfiguration[] GetAll();
    }
}
