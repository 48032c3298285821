using System;
using UnityEngine;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// One image ID with the atlas and sprite it points to, stored in the database asset.
    /// </summary>
    [Serializable]
    public class SpriteLocation : ISpriteLocation
    {
        [SerializeField]
        private string _id;

        [SerializeField]
        private string _atlasName;

        [SerializeField]
        private string _spriteName;

        public SpriteLocation() { }

        public string ID
        {
            get { return _id; }
        }

        public string AtlasName
        {
            get { return _atlasName; }
        }

        public string SpriteName
        {
            get { return _spriteName; }
        }
    }
}
