/*
 * A list of stables that raises OnCollectionChanged for each add and for each removal of a stable
 * it holds. The event fires before the list changes, so handlers still see the old contents.
 */
using System;
using System.Collections.Generic;

public class StableCollection : IStableCollection {

	public event Action<CollectionAction, IStable> OnCollectionChanged;

	private List<IStable> _stables;

	public StableCollection()
	{
		_stables = new List<IStable>();
	}

	/// <summary>
	/// Returns the live list; changing it directly raises no event.
	/// </summary>
	public List<IStable> Stables
	{
		get { return _stables; }
	}

	public void Add(IStable stable)
	{
		if (stable == null)
		{
			throw new ArgumentNullException("stable");
		}

		// Handlers run before the stable is in the list. The same stable can be added more than
		// once.
		CollectionChanged(CollectionAction.Added, stable);

		_stables.Add(stable);
	}


	public void Remove(IStable stable)
	{
		if (stable == null)
		{
			throw new ArgumentNullException("stable");
		}

		// A stable that is not in the list is ignored and raises no event.
		if (_stables.Contains(stable))
		{
			CollectionChanged(CollectionAction.Removed,stable);

			_stables.Remove(stable);
		}
	}

	void CollectionChanged(CollectionAction action, IStable stable)
	{
		// The local copy keeps the handler in hand even if a subscriber unsubscribes between the
		// null check and the call.
		Action<CollectionAction, IStable> tmpHandler = OnCollectionChanged;

		if (tmpHandler != null)
		{
			tmpHandler(action, stable);
		}
	}
}
