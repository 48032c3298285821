namespace WelbeVel.Data.Entities
{
    /// <summary>
    /// Takes the option type chosen in the main menu: the id of the stable door clicked.
    /// </summary>
    public interface IColorIDFactory
    {
        void SetOptionType(int optionType);
    }
}
