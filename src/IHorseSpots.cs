using UnityEngine;

/// <summary>
/// Head and body spot sprites of a horse.
/// </summary>
public interface IHorseSpots
{
    Sprite HeadSpots { get; }

    Sprite BodySpots { get; }
}
