using WelbeVel.HorseBraiding.SaveLoad;

/// <summary>
/// A visible horse that HorseFactory builds from its parts and ties to its saved base horse.
/// </summary>
public interface IHorse
{
    BaseHorse HorseBase { get; set; }

    void Instantiation(IHorseBody body, IHorseMane mane, IHorsePersitent persitent);

    void SetHorseMarkings(IHorseMarkings horseMarkings);
}
