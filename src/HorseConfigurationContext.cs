/*
 * Keeps horse configurations in a list and serves them through the base Context's add, delete and
 * lookup calls. Each call first checks the list, and Add and Delete also check the argument's
 * type, throwing NullReferenceException when either fails. Lookups go by numeric ID and return a
 * new empty configuration when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WelbeVel.Data.Common;

public class HorseConfigurationContext : Context
{
    /// <summary>
    /// Either a new list or the caller's list, kept by reference, so changes made here show in the
    /// caller's list too.
    /// </summary>
    private readonly List<HorseConfiguration> _configurations;

    public HorseConfigurationContext()
    {
        _configurations = new List<HorseConfiguration>();
    }

    /// <summary>
    /// A null list is accepted here, but then every later call throws.
    /// </summary>
    public HorseConfigurationContext(List<HorseConfiguration> list)
    {
        _configurations = list;
    }


    public override void Add(object objectToAdd)
    {
        // The base class gets the object before the checks below, so it is recorded there even
        // when this method throws.
        base.Add(objectToAdd);

        if (_configurations == null)
        {
            throw new NullReferenceException("_configurations");
        }

        // Any object that is not a HorseConfiguration becomes null here and is rejected.
        var configuration = objectToAdd as HorseConfiguration;
        if (configuration == null)
        {
            throw new NullReferenceException("configuration");
        }

        // The list takes duplicates; adding the same configuration twice stores it twice.
        _configurations.Add(configuration);
    }

    public override void Delete(object objectToDelete)
    {
        base.Delete(objectToDelete);

        if (_configurations == null)
        {
            throw new NullReferenceException("_configurations");
        }

        var configuration = objectToDelete as HorseConfiguration;
        if (configuration == null)
        {
            throw new NullReferenceException("configuration");
        }

        // Removes only the first match, and does nothing if the configuration is not in the list.
        _configurations.Remove(configuration);
    }

    public override object Get(string name)
    {
        if (_configurations == null)
        {
            throw new NullReferenceException("_configurations");
        }

        HorseConfiguration returnConfiguration = null;

        // The name must be an integer string; text such as "abc" makes int.Parse throw
        // FormatException.
        var i = int.Parse(name);
        // The loop does not stop at a match, so the last match wins: with two configurations of ID
        // 3, Get("3") returns the later one.
        foreach (var configuration in _configurations)
        {
            if (configuration.ID.Equals(i))
            {
                returnConfiguration = configuration;
            }
        }
       
        if (returnConfiguration == null)
        {
            Debug.LogWarning("The configuration is null, so I return a empty one.");
            // This empty configuration is only returned, never added to the list.
            returnConfiguration = new HorseConfiguration();
        }

        return returnConfiguration;
    }

    public override void DeleteAll()
    {
        if (_configurations == null)
        {
            throw new NullReferenceException("_configurations");
        }

        _configurations.Clear();
    }

    public override object[] GetAll()
    {
        if (_configurations == null)
        {
            throw new NullReferenceException("_configurations");
        }

        // Returns a new array, so changes to the list after this call do not show in it.
        return _configurations.ToArray();
    }
}
