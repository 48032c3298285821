using UnityEngine;

/// <summary>
/// The body part of a horse; its colour tints the body images.
/// </summary>
public interface IHorseBody
{
    Color Color { get; }
}
