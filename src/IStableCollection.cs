using System;
using System.Collections.Generic;

/// <summary>
/// A list of stables that reports every stable added or removed.
/// </summary>
public interface IStableCollection
{
    event Action<CollectionAction, IStable> OnCollectionChanged;

    List<IStable> Stables { get; }

    void Add(IStable stable);

    void Remove(IStable stable);
}
