namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Where an image ID's sprite is: the atlas and the sprite's name in it.
    /// </summary>
    public interface ISpriteLocation
    {
        string AtlasName { get; }

        string SpriteName { get; }
    }
}
