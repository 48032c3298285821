/*
 * Resolves a sprite ID in three lookups: the ID repository gives a location with an atlas name and
 * a sprite name, the atlas repository gives that atlas's info, and a sprite-info repository built
 * from the atlas's sprite names gives the sprite. Each missing step throws NullReferenceException
 * naming that step, and Instantiation must have stored the repositories and factory first.
 */
using System;
using UnityEngine;
using WelbeVel.Data.Images;
using WelbeVel.Data.Common;

public static class HorseSpriteFactory
{
    static IImageIDRepository _imageIDRepository;
    static IAtlasInfoRepository _atlasInfoRepository;
    static ISpriteInfoRepository _spriteInfoRepository;
    static ISpriteInfoFactory _spriteInfoFactory;

    public static void Instantiation(IImageIDRepository imageIDRepository,
                                     IAtlasInfoRepository atlasInfoRepository,
                                     ISpriteInfoRepository spriteInfoRepository,
                                     ISpriteInfoFactory spriteInfoFactory)
    {
        _imageIDRepository = imageIDRepository;
        _atlasInfoRepository = atlasInfoRepository;
        _spriteInfoRepository = spriteInfoRepository;
        _spriteInfoFactory = spriteInfoFactory;
    }

    public static Sprite LoadSprite(string spriteID)
    {
        if (spriteID == null)
        {
            throw new ArgumentNullException("spriteID");
        }

        ISpriteLocation location = GetSpriteLocation(spriteID);

        if (location == null)
        {
            throw new NullReferenceException("location");
        }

        IAtlasInfo atlasInfo = GetAtlasInfo(location.AtlasName);
        if (atlasInfo == null)
        {
            throw new NullReferenceException("atlasInfo");
        }

        ISpriteInfo spriteInfo = GetSpriteInfo(atlasInfo, location.SpriteName);
        if (spriteInfo == null)
        {
            throw new NullReferenceException("spriteInfo");
        }

        return spriteInfo.TargetSprite;
    }

    static ISpriteLocation GetSpriteLocation(string id)
    {
        return _imageIDRepository.Get(id);
    }

    static IAtlasInfo GetAtlasInfo(string id)
    {
        return _atlasInfoRepository.Get(id);
    }

    static ISpriteInfo GetSpriteInfo(IAtlasInfo atlasInfo, string id)
    {
        // A new repository is built on every lookup and replaces the stored one, so the repository
        // passed to Instantiation is replaced before it is ever queried.
        var Context = new SpriteInfoContext(_spriteInfoFactory, atlasInfo.SpriteNames);

        _spriteInfoRepository = new SpriteInfoRepository(Context);

        return _spriteInfoRepository.Get(id);
    }
}
