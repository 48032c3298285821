/*
 * Finds an atlas sprite by name; null when it is absent.
 */
namespace WelbeVel.Data.Images
{
    public interface ISpriteInfoRepository
    {
        ISpriteInfo Get(string spriteName);
    }
}
