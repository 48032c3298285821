using System.Linq;

namespace WelbeVel.Data.Entities
{
    /// <summary>
    /// Colour codes read from the database asset.
    /// </summary>
    public class ColorCodeRepository : IColorCodeRepository
    {
        private readonly ColorCode[] _colorCodes;

        public ColorCodeRepository(ColorCode[] colorCodes)
        {
            _colorCodes = colorCodes;
        }

        /// <summary>
        /// Null for an unknown colour ID.
        /// </summary>
        public ColorCode Get(string colorID)
        {
            return _colorCodes.FirstOrDefault(colorCode => colorCode.ID == colorID);
        }
    }
}
