/*
 * Picks random names from a fixed array and tries to avoid names it has already returned. It
 * redraws until it finds a name not in a static list of used names, or until the retry limit is
 * passed, then records the chosen name in that list.
 */
using System.Collections.Generic;
using UnityEngine;

public class NameGenerator : INameGenerator
{
    private const int DEFAULT_RETRIES = 10;

    private readonly string[] _names;
    private readonly int _max;
    private int _maxRetries;
    private bool _enabled;

    public NameGenerator(string[] names)
    {
        _names = names;
        // A null array throws here. With an empty array, Random.Range(0, 0) returns 0, so GetName
        // throws IndexOutOfRangeException.
        _max = _names.Length;

        _maxRetries = DEFAULT_RETRIES;
    }

    public void SetMaxRetries(int retries)
    {
        _maxRetries = retries;
    }

    public string ReturnRandomName()
    {
        var returnString = GetName();

        var i = 0;
        _enabled = true;
        while (_enabled)
        {
            returnString = GetName();
            i++;

            // With the default of 10, the loop stops at the first unused name or after the 11th
            // draw; in the second case the last name drawn is returned even if it was used before.
            // A limit of 0 allows exactly one draw.
            if (i > _maxRetries || !ContainsName(returnString))
            {
                _enabled = false;
            }
        }

        // Each returned name is recorded, repeats included.
        _lastUsedNames.Add(returnString);

        return returnString;
    }

    string GetName()
    {
        var rand = RandomNumber();
        return _names[rand];
    }

    int RandomNumber()
    {
        // The integer Random.Range leaves out the upper bound, so indexes run from 0 to _max - 1.
        return Random.Range(0, _max);
    }

    bool ContainsName(string name)
    {
        foreach (var item in _lastUsedNames)
        {
            if (item.Equals(name))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Static, so all NameGenerator instances share it: a name returned by one generator counts as
    /// used for every other.
    /// </summary>
    private static List<string> _lastUsedNames = new List<string>();
}
