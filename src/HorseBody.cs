/*
 * Holds the color and sprite array of a horse body, filled by the constructors or the setters and
 * read back through the properties.
 */
using UnityEngine;

public class HorseBody : IHorseBody
{
    private Color _color;
    private Sprite[] _sprites;

    /// <summary>
    /// Leaves the color at its default value and the sprite array null.
    /// </summary>
    public HorseBody()
    {
        
    }

    public HorseBody(Color color)
    {
        SetColor(color);
    }

    public HorseBody(Sprite[] sprites, Color color)
    {
        SetSprites(sprites);
        SetColor(color);
    }

    public Color Color
    {
        get { return _color; }
    }

    public Sprite[] Sprites
    {
        get { return _sprites; }
    }

    public void SetColor(Color color)
    {
        _color = color;
    }

    public void SetSprites(Sprite[] sprites)
    {
        // Stores the caller's array itself, not a copy, so later changes to that array show
        // through Sprites.
        _sprites = sprites;
    }
   
}
