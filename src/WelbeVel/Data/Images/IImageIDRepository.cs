namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Finds where the sprite of an image ID is.
    /// </summary>
    public interface IImageIDRepository
    {
        ISpriteLocation Get(string spriteID);
    }
}
