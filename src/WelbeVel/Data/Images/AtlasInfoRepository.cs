using System.Linq;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Atlases read from the database asset.
    /// </summary>
    public class AtlasInfoRepository : IAtlasInfoRepository
    {
        private readonly AtlasInfo[] _atlases;

        public AtlasInfoRepository(AtlasInfo[] atlases)
        {
            _atlases = atlases;
        }

        /// <summary>
        /// Null for an unknown atlas.
        /// </summary>
        public IAtlasInfo Get(string atlasName)
        {
            return _atlases.FirstOrDefault(atlas => atlas.AtlasName == atlasName);
        }
    }
}
