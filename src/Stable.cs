using System;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

/// <summary>
/// The component on the stable prefab: holds the horse shown in the stable and the container its
/// mane is parented to, and reports the horse when the stable door is clicked.
/// </summary>
public class Stable : MonoBehaviour, IStable
{
	[SerializeField, Header("Horse Prefab")] private HorsePrefab _prefab;
	[SerializeField, Header("Mane Container")] private GameObject _maneContainer;

	private IStableDoor _door;

	public event Action<BaseHorse> HorseClicked;

	public HorsePrefab Prefab
	{
		get { return _prefab; }
	}

	/// <summary>
	/// A click on the door reports the horse loaded onto the prefab.
	/// </summary>
	public void SetStableDoor(IStableDoor door)
	{
		_door = door;
		_door.OnClick += DoorClicked;
	}

	public GameObject GetManeContainer()
	{
		return _maneContainer;
	}

	void DoorClicked(int id)
	{
		Action<BaseHorse> tmpHandler = HorseClicked;

		if (tmpHandler != null)
		{
			tmpHandler(_prefab.HorseBase);
		}
	}
}
