using System;
using UnityEngine;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// One atlas stored in the database asset: its name and the names of its sprites.
    /// </summary>
    [Serializable]
    public class AtlasInfo : IAtlasInfo
    {
        [SerializeField]
        private string _atlasName;

        [SerializeField]
        private string[] _spriteNames;

        public AtlasInfo() { }

        public string AtlasName
        {
            get { return _atlasName; }
        }

        public string[] SpriteNames
        {
            get { return _spriteNames; }
        }
    }
}
