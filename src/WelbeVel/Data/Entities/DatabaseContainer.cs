using System;
using System.Collections.Generic;
using UnityEngine;
using WelbeVel.Data.Images;
using WelbeVel.HorseBraiding;

namespace WelbeVel.Data.Entities
{
    /// <summary>
    /// The database asset at Resources/DatabaseContainer: horse configurations, colour codes and
    /// image, atlas and sprite ids. Instantiation builds the Database from them and hands its
    /// repositories to the horse, colour and sprite factories.
    /// </summary>
    public class DatabaseContainer : ScriptableObject
    {
        public event Action<Database> OnRecievedDatabase;

        [SerializeField]
        [Header("Horse Configurations")]
        private HorseConfiguration[] _horseConfigurations;

        [SerializeField]
        [Header("Color Codes")]
        private ColorCode[] _colorCodes;

        [SerializeField]
        [Header("Image IDs")]
        private SpriteLocation[] _imageIDs;

        [SerializeField]
        [Header("Atlases")]
        private AtlasInfo[] _atlases;

        /// <summary>
        /// Not serialized: the database built by the first Instantiation.
        /// </summary>
        private Database _database;

        public DatabaseContainer() { }

        /// <summary>
        /// Builds and caches the database once, instantiates the factories from it and raises
        /// OnRecievedDatabase.
        /// </summary>
        public void Instantiation()
        {
            if (_database == null)
            {
                var horseConfigurationContext = new HorseConfigurationContext(new List<HorseConfiguration>(_horseConfigurations));

                _database = new Database(new HorseConfigurationRepository(horseConfigurationContext),
                                         new ColorCodeRepository(_colorCodes),
                                         new ImageIDRepository(_imageIDs),
                                         new AtlasInfoRepository(_atlases));
            }

            HorseFactory.Instantiation(_database.HorseConfigurations);
            HorseColorFactory.Instantiation(_database.ColorCodes, new ColorIDFactory());
            // HorseSpriteFactory builds a sprite info repository per lookup from the atlas, so
            // none is handed on here.
            HorseSpriteFactory.Instantiation(_database.ImageIDs, _database.Atlases, null, new SpriteInfoFactory());

            Action<Database> handler = OnRecievedDatabase;

            if (handler != null)
            {
                handler(_database);
            }
        }

        public bool IsDatabaseCached()
        {
            return _database != null;
        }
    }
}
