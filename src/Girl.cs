using System.Collections.Generic;
using WelbeVel.HorseBraiding.SaveLoad;

/// <summary>
/// This is the new version of the Girl Class, slightly changed for the new catagories, and to allow for easier saving/ loading
/// </summary>
[System.Serializable]
public class Girl
{
	/// <summary>
	/// A clothing list for the girl, one entry per category.
	/// </summary>
	public List<ClothingCatagory> _clothes;

	public Girl()
	{
		_clothes = new List<ClothingCatagory>();
	}

	/// <summary>
	/// The given list is used directly.
	/// </summary>
	public Girl(List<ClothingCatagory> clothes)
	{
		_clothes = clothes;
	}

	/// <summary>
	/// Adds a clothing catagory to this girl's clothing
	/// </summary>
	/// <param name="clothingCatagory">The clothing catagory you want to add. This contains the ID and the found sprite</param>
	public void AddClothingCatagory(ClothingCatagory clothingCatagory)
	{
		_clothes.Add(clothingCatagory);
	}

	/// <summary>
	/// Saves this girls data
	/// </summary>
	public void SaveGirl()
	{
		Persistance.SaveGirl(this);
	}

	/// <summary>
	/// Gets a catagory from this girls clothing depending on the given ID
	/// </summary>
	/// <param name="ID">The ID of the catagory you want</param>
	public ClothingCatagory GetCatagory(int ID)
	{
		// Returns the first category with this ID, or the default value if none matches.
		foreach (var cata in _clothes)
		{
			if (cata.ID == ID)
			{
				return cata;
			}
		}

		return default(ClothingCatagory);
	}

	/// <summary>
	/// Sets the current choice for a specified catagory
	/// </summary>
	/// <param name="cata">The catagory containing the new item ID</param>
	public void SetCatagoryItem(ClothingCatagory cata)
	{
		// Matches by list position, not by the category's ID field, so it expects category IDs to
		// equal their index in the list.
		for (int i = 0; i < _clothes.Count; i++)
		{
			if (i == cata.ID)
			{
				_clothes[i] = cata;
				break;
			}
		}
	}
}
