using System;
using System.Collections.Generic;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Core.Views;

/// <summary>
/// Builds one stable per horse under the list parent, and shows the options panel when a horse is
/// clicked.
/// </summary>
public class StableDoorsView : BaseView
{
    [SerializeField, Header("Stable Prefab")] private GameObject StablePrefab;
    [SerializeField, Header("Stable Prefab")] private ManeContainer _maneContainer;
    [SerializeField, Header("Stable List Parent")] private Transform _stableListParent;
    [SerializeField, Header("World Position of prefab stays")] private bool _worldPositionStays;
    [SerializeField, Header("Options canvas")] private CanvasGroup _options;
	[SerializeField, Header("Sound made when a horse is selected")] private AudioSource _buttonSound;

	private List<IStable> _stables;

    public StableDoorsView()
    {
        
    }

	public event Action<int> OnDoorClick;

	/// <summary>A stable's name field ended an edit: the stable's place in the list and the typed name.</summary>
	public event Action<int, string> OnNameEdited;

	internal override void Init()
	{
		// Init must run before CreateNewStable, RemoveStable or DestroyAll, because they all use
		// this list.
		_stables = new List<IStable>();
	}

	internal override void CleanUp()
	{
		if (_stables != null)
		{
			foreach (var stable in _stables)
			{
				if (stable != null)
				{
					stable.HorseClicked -= OnClicked;
				}
			}
		}
	}

	internal void CreateNewStable(BaseHorse baseHorse)
	{
		//Parameters of new stable
		var id = baseHorse.GetID();

		GameObject stableObject = Instantiate(StablePrefab);

		// The mane prefab, chosen by the horse's mane ID, is instantiated separately and later
		// parented into the stable.
		GameObject manePrefab = Instantiate(_maneContainer.GetMane(baseHorse.GetManeID()));

		//Components
		IStable stable = stableObject.GetComponent<IStable>();
		// The door is added at runtime, so its serialized button and image fields start
		// unassigned.
		IStableDoor door = stableObject.AddComponent<StableDoor>();
		Mane mane = manePrefab.GetComponent<Mane>();

		// The mane images are registered on the prefab before the horse is loaded onto it.
		stable.Prefab.AddManeImages(mane.GetManeImages());

		IHorse horse = HorseFactory.LoadHorse(baseHorse, stable.Prefab);

		if (door == null)
		{
			throw new NullReferenceException("door");
		}

		if (horse == null)
		{
			throw new NullReferenceException("horse");
		}

		stable.SetStableDoor(door);
		door.SetID(id);
		door.OnClick += DoorClicked;

		// Horse ids repeat, so the stable's place in the list, the horse's place in the saved
		// list, tells which horse is renamed.
		int index = _stables.Count;
		if (stable.Prefab.NameText != null)
		{
			stable.Prefab.NameText.onEndEdit.AddListener(name => NameEdited(index, name));
		}

		//Parent Stable To List
		if (_stableListParent != null)
		{
			stableObject.transform.SetParent(_stableListParent, _worldPositionStays);
			manePrefab.transform.SetParent(stable.GetManeContainer().transform, _worldPositionStays);
		}

		AddStable(stable);
	}

	internal void RemoveStable(IStable stable)
	{
		if (stable == null)
		{
			throw new ArgumentNullException("stable");
		}

		stable.HorseClicked -= OnClicked;
		_stables.Remove(stable);
	}

	void OnClicked(BaseHorse horse)
	{
		Persistance.SetCurrentHorse(horse);
		DisplayOptions(true);
		PlayClick();
    }

	void DoorClicked(int id)
	{
		Action<int> tmpHandler = OnDoorClick;

		if (tmpHandler != null)
		{
			tmpHandler(id);
		}
	}

	void NameEdited(int index, string name)
	{
		Action<int, string> tmpHandler = OnNameEdited;

		if (tmpHandler != null)
		{
			tmpHandler(index, name);
		}
	}

	/// <summary>
	/// Renames the horse of the stable at the index, shows the name it then has and saves the
	/// game; the horse ignores an empty or unchanged name.
	/// </summary>
	internal void RenameHorse(int index, string name)
	{
		HorsePrefab prefab = _stables[index].Prefab;
		prefab.HorseBase.SetName(name);
		prefab.SetName(prefab.HorseBase.GetName(), true);
		Persistance.SaveGame();
	}

	void PlayClick()
	{
		_buttonSound.Play();
	}

	/// <summary>
	/// A hidden panel is transparent and also blocks no raycasts or input.
	/// </summary>
	void DisplayOptions(bool state)
	{
		_options.alpha = state ? 1f : 0f;
		_options.blocksRaycasts = state;
		_options.interactable = state;
	}

	void AddStable(IStable stable)
	{
		if (stable == null)
		{
			throw new ArgumentNullException("stable");
		}

		stable.HorseClicked += OnClicked;

		_stables.Add(stable);
	}

	public void DestroyAll()
	{
		// Each entry is cast to Stable, so any other IStable type throws InvalidCastException.
		foreach (Stable stable in _stables)
		{
			Destroy(stable.gameObject);
		}

		_stables.Clear();
	}
}
