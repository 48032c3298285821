/*
 * Holds one sprite for SpriteInfoContext. Its lookup reads TargetSprite.name, so the sprite must
 * not be null when a lookup runs.
 */
using UnityEngine;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// A sprite of an atlas.
    /// </summary>
    public class SpriteInfo : ISpriteInfo
    {
        private readonly Sprite _sprite;

        public SpriteInfo(Sprite sprite)
        {
            _sprite = sprite;
        }

        public Sprite TargetSprite
        {
            get { return _sprite; }
        }
    }
}
