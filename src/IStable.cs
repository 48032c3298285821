using System;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

/// <summary>
/// One stable in the main menu: the horse shown in it, its door and the place its mane goes.
/// </summary>
public interface IStable
{
    event Action<BaseHorse> HorseClicked;

    HorsePrefab Prefab { get; }

    void SetStableDoor(IStableDoor door);

    GameObject GetManeContainer();
}
