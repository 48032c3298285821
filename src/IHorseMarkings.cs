using UnityEngine;

/// <summary>
/// Head and body marking sprites of a horse with their shared colour.
/// </summary>
public interface IHorseMarkings
{
    Sprite HeadMarkings { get; }

    Sprite BodyMarkings { get; }

    Color MarkingColor { get; }
}
