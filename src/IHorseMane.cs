using UnityEngine;

/// <summary>
/// The mane part of a horse; its colour tints the mane images.
/// </summary>
public interface IHorseMane
{
    Color Color { get; }
}
