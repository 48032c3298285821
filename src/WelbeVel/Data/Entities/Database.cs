/*
 * Bundles the four repositories that DatabaseContainer.Instantiation builds once from the database
 * asset and caches. The horse, colour and sprite factories get them through these getters, and
 * OnRecievedDatabase hands the whole object to listeners. The fields are readonly, so a Database
 * keeps the same repositories for its lifetime.
 */
using WelbeVel.Data.Images;
using WelbeVel.HorseBraiding;

namespace WelbeVel.Data.Entities
{
    /// <summary>
    /// The game data loaded from the database asset, as repositories.
    /// </summary>
    public class Database
    {
        private readonly IHorseConfigurationRepository _horseConfigurations;
        private readonly IColorCodeRepository _colorCodes;
        private readonly IImageIDRepository _imageIDs;
        private readonly IAtlasInfoRepository _atlases;

        /// <summary>
        /// No argument is checked: a null repository is stored as it is and fails only when a
        /// caller uses what the getter returns.
        /// </summary>
        public Database(IHorseConfigurationRepository horseConfigurations, IColorCodeRepository colorCodes,
                        IImageIDRepository imageIDs, IAtlasInfoRepository atlases)
        {
            _horseConfigurations = horseConfigurations;
            _colorCodes = colorCodes;
            _imageIDs = imageIDs;
            _atlases = atlases;
        }

        public IHorseConfigurationRepository HorseConfigurations
        {
            get { return _horseConfigurations; }
        }

        public IColorCodeRepository ColorCodes
        {
            get { return _colorCodes; }
        }

        public IImageIDRepository ImageIDs
        {
            get { return _imageIDs; }
        }

        public IAtlasInfoRepository Atlases
        {
            get { return _atlases; }
        }
    }
}
