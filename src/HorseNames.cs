/*
 * Holds a plain string array of names; unlike HorseConfiguration it has no Serializable attribute.
 */
using UnityEngine;

public class HorseNames
{
    public string[] Names;
}
