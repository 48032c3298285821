/*
 * Holds the head and body spot sprites of a horse; the constructor needs both, and the setters
 * replace either one later.
 */
using UnityEngine;

public class HorseSpots : IHorseSpots
{
    private Sprite _headSprite;
    private Sprite _bodySprite;

    public HorseSpots(Sprite headSprite, Sprite bodySprite)
    {
        _headSprite = headSprite;
        _bodySprite = bodySprite;
    }

    public Sprite HeadSpots
    {
        get { return _headSprite; }
    }

    public Sprite BodySpots
    {
        get { return _bodySprite; }
    }

    public void SetHeadSpots(Sprite sprite)
    {
        _headSprite = sprite;
    }

    public void SetBodySpots(Sprite sprite)
    {
        _bodySprite = sprite;
    }
}
