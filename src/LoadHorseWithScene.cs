/*
 * On Awake, loads the current saved horse into the horse prefab through HorseFactory, then resets
 * its mane ID to 0 and saves it.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class LoadHorseWithScene : MonoBehaviour
{
    //Loads the current horse when the scene is loaded
    public HorsePrefab _horsePrefab;
    private IHorse m_horse;

    private void Awake()
    {
        InitHorse();
    }

    private void InitHorse()
    {
        m_horse = _horsePrefab;

        m_horse = HorseFactory.LoadHorse(Persistance.GetCurrentHorse(), m_horse);
        m_horse.HorseBase.SetManeID(0);
        m_horse.HorseBase.SaveHorse();
    }
}
