namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Makes the sprite info for a sprite name of an atlas.
    /// </summary>
    public interface ISpriteInfoFactory
    {
        ISpriteInfo Create(string spriteName);
    }
}
