using System.Linq;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Image IDs read from the database asset.
    /// </summary>
    public class ImageIDRepository : IImageIDRepository
    {
        private readonly SpriteLocation[] _locations;

        public ImageIDRepository(SpriteLocation[] locations)
        {
            _locations = locations;
        }

        /// <summary>
        /// Null for an unknown ID.
        /// </summary>
        public ISpriteLocation Get(string spriteID)
        {
            return _locations.FirstOrDefault(location => location.ID == spriteID);
        }
    }
}
