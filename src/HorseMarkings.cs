/*
 * Holds the head and body marking sprites of a horse and a single color stored with them. Values
 * come from the full constructor or the setters and are read back through the properties.
 */
using UnityEngine;

public class HorseMarkings : IHorseMarkings
{
    private Sprite _headSprite;
    private Sprite _bodySprite;
    private Color _color;

    /// <summary>
    /// Leaves both sprites null and the color at its default value.
    /// </summary>
    public HorseMarkings()
    {
        
    }

    /// <summary>
    /// Goes through the same setters a caller would use, so both ways of filling the object give
    /// the same result.
    /// </summary>
    public HorseMarkings(Sprite head, Sprite body, Color color)
    {
        SetHeadMarkings(head);
        SetBodyMarkings(body);
        SetMarkingsColor(color);
    }

    public Sprite HeadMarkings
    {
        get { return _headSprite; } 
    }

    public Sprite BodyMarkings
    {
        get { return _bodySprite; }
    }

    public Color MarkingColor
    {
        get { return _color; }
    }

    public void SetHeadMarkings(Sprite sprite, object param = null)
    {
        _headSprite = sprite;
    }

    public void SetBodyMarkings(Sprite sprite, object param = null)
    {
        _bodySprite = sprite;
    }

    /// <summary>
    /// One color is stored for the markings, separate from the two sprites.
    /// </summary>
    public void SetMarkingsColor(Color color)
    {
        _color = color;
    }
}
