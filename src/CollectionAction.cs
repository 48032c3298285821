/// <summary>
/// What happened to a stable collection.
/// </summary>
public enum CollectionAction
{
    Added,
    Removed
}
