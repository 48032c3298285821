/*
 * Wraps the sprite that SpriteInfoContext matches by name in lookups.
 */
using UnityEngine;

namespace WelbeVel.Data.Images
{
    public interface ISpriteInfo
    {
        Sprite TargetSprite { get; }
    }
}
