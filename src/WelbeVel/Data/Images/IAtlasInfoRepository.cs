/*
 * Finds an atlas by name; null when none matches.
 */
namespace WelbeVel.Data.Images
{
    public interface IAtlasInfoRepository
    {
        IAtlasInfo Get(string atlasName);
    }
}
