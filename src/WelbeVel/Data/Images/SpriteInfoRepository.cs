/*
 * Gives a typed view of one atlas's SpriteInfoContext.
 */
namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Reads sprite infos from a SpriteInfoContext.
    /// </summary>
    public class SpriteInfoRepository : ISpriteInfoRepository
    {
        private readonly SpriteInfoContext _context;

        public SpriteInfoRepository(SpriteInfoContext context)
        {
            _context = context;
        }

        public ISpriteInfo Get(string spriteName)
        {
            // The context yields null for an unknown name, and the cast passes null through.
            return (ISpriteInfo)_context.Get(spriteName);
        }
    }
}
