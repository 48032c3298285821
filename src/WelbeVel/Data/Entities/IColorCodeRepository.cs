/*
 * Looks up a colour code by ID; null when it is unknown.
 */
namespace WelbeVel.Data.Entities
{
    public interface IColorCodeRepository
    {
        ColorCode Get(string colorID);
    }
}
