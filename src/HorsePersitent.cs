/*
 * Holds a horse's id, name and braiding steps, and moves the name to and from PlayerPrefs under a
 * key built from the id. SaveAll and LoadAll run the name step and then the braiding step, in that
 * order.
 */
using UnityEngine;

public class HorsePersitent : IHorsePersitent
{
	private const string HORSE_NAME_KEY = "_Name";
	private const string HORSE_BRAIDING_STYLE_KEY = "_BraidingStyle";

	private int _id;
	private string _name;
	private BraidingStep[] _braidingStyles;

	/// <summary>
	/// Nothing is read from PlayerPrefs here; call LoadAll or LoadName to replace the given name
	/// with the saved one.
	/// </summary>
	public HorsePersitent(int id, string name, BraidingStep[] braidingStyles)
	{
		_id = id;

		SetName(name);
		SetBraidingStyle(braidingStyles);
	}

	public int Id
	{
		get { return _id; }
	}

	public string Name
	{
		get { return _name; }
	}

	public BraidingStep[] BraidingStyles
	{
		get { return _braidingStyles; }
	}

	public void SetName(string name, bool overrideName = false)
	{
		_name = name;
	}

	public void SetBraidingStyle(BraidingStep[] braidingStyles)
	{
		_braidingStyles = braidingStyles;
	}

	public void SaveAll()
	{
		SaveName();
		SaveBraidingStyle();
	}

	public void LoadAll()
	{
		LoadName();
		LoadBraidingStyle();
	}

	public void SaveName()
	{
		PlayerPrefs.SetString(ConstructNameKey(HORSE_NAME_KEY), _name);
	}

	public void SaveBraidingStyle()
	{
	}

	public void LoadName()
	{
		// PlayerPrefs.GetString returns an empty string when nothing is saved under the key, and
		// that value replaces the current name.
		_name = PlayerPrefs.GetString(ConstructNameKey(HORSE_NAME_KEY));
	}

	public void LoadBraidingStyle()
	{

	}

	string ConstructNameKey(string key)
	{
		// The id prefix keeps each horse's entries apart: id 4 with "_Name" gives the key
		// "4_Name".
		return string.Format("{0}{1}", _id, key);
	}

	string ConstructBraidingKey(string key)
	{
		return string.Format("{0}{1}", _id, key);    
	}
}
