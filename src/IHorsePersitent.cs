/// <summary>
/// The logical horse behind a prefab: the name it shows.
/// </summary>
public interface IHorsePersitent
{
    string Name { get; }

    void SetName(string name, bool overrideName = false);
}
