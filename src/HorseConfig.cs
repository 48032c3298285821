/*
 * Persists the unlocked-horse count in PlayerPrefs, clamped on write to
 * 0..HorseFactory.GetMaxHorses(); with 5 horses, setting 7 stores 5, and before
 * HorseFactory.Instantiation that maximum is 0.
 */
using UnityEngine;

public static class HorseConfig
{
    const string HORSE_UNLOCKED_KEY = "HorseUnlockedKey";

    public static int HorsesUnlocked
    {
        get
        {
            return PlayerPrefs.GetInt(HORSE_UNLOCKED_KEY, 0);
        }
        set
        {
            PlayerPrefs.SetInt(HORSE_UNLOCKED_KEY, Mathf.Clamp(value, 0, HorseFactory.GetMaxHorses()));
        }
    }
}
