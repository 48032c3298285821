using UnityEngine;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// Gives each sprite name a blank sprite of that name.
    /// </summary>
    public class SpriteInfoFactory : ISpriteInfoFactory
    {
        public ISpriteInfo Create(string spriteName)
        {
            Sprite sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            sprite.name = spriteName;

            return new SpriteInfo(sprite);
        }
    }
}
