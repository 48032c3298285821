/*
 * Builds a horse's runtime pieces from its stored configuration and hands them to a supplied
 * prefab. Instantiation must run first: it stores the configuration repository and counts its
 * entries as the horse maximum. LoadHorse looks up the configuration by the horse's ID as a
 * string, then GetHorse fills in a missing name, creates the persistent logic object plus body and
 * mane objects from their colours, adds optional markings, and returns the same prefab object it
 * was given.
 */
using UnityEngine;
using System;
using WelbeVel.HorseBraiding.SaveLoad;
using System.Collections.Generic;
using WelbeVel.HorseBraiding;

public static class HorseFactory
{
    public static IHorseConfigurationRepository _configurationRepository;
    private static int _maxHorses;

    public static void Instantiation(IHorseConfigurationRepository configurationRepository)
    {
        Debug.Log("Configuration Repository - " + configurationRepository);
        _configurationRepository = configurationRepository;
        // GetAll is read only once here, so entries added to the repository later do not change
        // GetMaxHorses, which HorseConfig clamps against.
        _maxHorses = _configurationRepository.GetAll().Length;
    }

    public static int GetMaxHorses()
    {
        return _maxHorses;
    }

    public static HorseConfiguration GetHorseConfiguration(BaseHorse horse)
    {
        // Unlike LoadHorse this does not check horse for null, so a null horse throws
        // NullReferenceException here.
        return GetConfig(horse.GetID().ToString());
    }

    public static IHorse LoadHorse(BaseHorse horse, IHorse horsePrefab)
    {
        if (horse == null)
        {
            throw new ArgumentNullException("Base Horse");
        }

        HorseConfiguration config = GetConfig(horse.GetID().ToString());
        return GetHorse(config, horsePrefab, horse);
    }

    private static IHorse GetHorse(HorseConfiguration config, IHorse horsePrefab, BaseHorse horse)
    {
        if (config == null)
        {
            throw new ArgumentNullException("config");
        }

        /*
         * Horse Name
         */
        string name = horse.GetName();
        // Only the empty string counts as missing; the configured name is then also written back
        // to the saved horse.
        if(name == string.Empty)
        {
            name = config.HorseName;
            horse.SetName(name);
        }

        /*
         * Create Logic Horse
         */
        IHorsePersitent persitent = GetPersistent(config.ID, name, config.BraidingStyles);

        /*
         * Create Visual Parts from Horse
         */
        IHorseBody Body = GetHorseBody(config.BodyImageIDs, config.BodyColor);
        // Body and mane both go through HorseColorFactory.LoadColor, which throws
        // ArgumentNullException when BodyColor or ManeColor is null.
        IHorseMane Mane = GetMane(config.ManeColor);

        //initiate prefab
        horsePrefab.Instantiation(Body, Mane, persitent);

        //markings
        if (config.MarkingsHeadImageID != null && config.MarkingsBodyImageID != null)
        {
            // Markings are applied after Instantiation and only when both image IDs are present; a
            // single null ID skips markings entirely.
            IHorseMarkings markings = GetMarkings(config.MarkingsHeadImageID, config.MarkingsBodyImageID, config.MarkingsColor);
            horsePrefab.SetHorseMarkings(markings);
        }

        // Links the prefab back to the saved horse so callers can reach it through HorseBase.
        horsePrefab.HorseBase = horse;

        return horsePrefab;
    }

    private static IHorsePersitent GetPersistent(int id, string name, BraidingStep[] braidingStyles)
    {
        return new HorsePersitent(id, name, braidingStyles);
    }

    private static IHorseBody GetHorseBody(string[] imageIDs, string colorSceneID)
    {
        List<Sprite> sprites = new List<Sprite>();

        Color color = HorseColorFactory.LoadColor(colorSceneID);

        return new HorseBody(color);
    }

    private static IHorseSpots GetHorseSpots(string headSpriteID, string bodySpriteID)
    {
        Debug.Log("Spots Load");
        Sprite headSpritte = HorseSpriteFactory.LoadSprite(headSpriteID);
        Sprite bodySprite = HorseSpriteFactory.LoadSprite(bodySpriteID);

        if(headSpritte == null)
        {
            throw new NullReferenceException("headSprite");
        }

        if(bodySprite == null)
        {
            throw new NullReferenceException("bodySprite");
        }

        return new HorseSpots(headSpritte, bodySprite);
    }

    private static IHorseMarkings GetMarkings(string headSpriteID, string bodySpriteID, string colorSceneID)
    {
        Sprite headSpritte = HorseSpriteFactory.LoadSprite(headSpriteID);
        Sprite bodySprite = HorseSpriteFactory.LoadSprite(bodySpriteID);

        // The colour is loaded before the sprite checks, so a null MarkingsColor throws
        // ArgumentNullException even when both sprites exist.
        Color color = HorseColorFactory.LoadColor(colorSceneID);

        // LoadSprite throws for a missing location, atlas or sprite info, but can still return a
        // null TargetSprite, which these checks catch.
        if(headSpritte == null)
        {
            throw new NullReferenceException("headSprite");
        }

        if(bodySprite == null)
        {
            throw new NullReferenceException("bodySprite");
        }

        return new HorseMarkings(headSpritte, bodySprite, color);
    }

    private static IHorseMane GetMane(string colorSceneID)
    {
        Color color = HorseColorFactory.LoadColor(colorSceneID);

        return new HorseMane(color);
    }

    private static HorseConfiguration GetConfig(string id)
    {
        return _configurationRepository.Get(id);
    }
}
