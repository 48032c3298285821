namespace WelbeVel.Data.Images
{
    /// <summary>
    /// An atlas and the names of the sprites it holds.
    /// </summary>
    public interface IAtlasInfo
    {
        string[] SpriteNames { get; }
    }
}
