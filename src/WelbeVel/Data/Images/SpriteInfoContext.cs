using System.Collections.Generic;
using System.Linq;
using WelbeVel.Data.Common;

namespace WelbeVel.Data.Images
{
    /// <summary>
    /// The sprites of one atlas, made by the factory from the atlas sprite list and looked up by
    /// sprite name.
    /// </summary>
    public class SpriteInfoContext : Context
    {
        private readonly List<ISpriteInfo> _spriteInfos = new List<ISpriteInfo>();

        public SpriteInfoContext(ISpriteInfoFactory spriteInfoFactory, string[] spriteNames)
        {
            foreach (string spriteName in spriteNames)
            {
                Add(spriteInfoFactory.Create(spriteName));
            }
        }

        public override void Add(object objectToAdd)
        {
            base.Add(objectToAdd);
            _spriteInfos.Add((ISpriteInfo)objectToAdd);
        }

        public override void Delete(object objectToDelete)
        {
            base.Delete(objectToDelete);
            _spriteInfos.Remove((ISpriteInfo)objectToDelete);
        }

        /// <summary>
        /// Null when the atlas has no sprite of that name.
        /// </summary>
        public override object Get(string name)
        {
            return _spriteInfos.FirstOrDefault(info => info.TargetSprite.name == name);
        }

        public override void DeleteAll()
        {
            _spriteInfos.Clear();
        }

        public override object[] GetAll()
        {
            return _spriteInfos.ToArray();
        }
    }
}
