/*
 * Maps each BaseSaveLoad member onto Unity's PlayerPrefs, so keys written here share one store
 * with any other PlayerPrefs use. Booleans go through the int setters and getters.
 */
namespace WelbeVel.Modules.Common.Config
{
	using UnityEngine;

	/// <summary>
	/// Key-value persistence over PlayerPrefs. Booleans are kept as the ints 1 and 0.
	/// </summary>
	public class PlayerPrefsSaveLoad : BaseSaveLoad
	{
		#region METHODS

		/// <summary>
		/// PlayerPrefs reads its store by itself, so there is nothing to load.
		/// </summary>
		public override void Load ()
		{
		}

		public override void Save ()
		{
			// Writes pending changes to disk; without this call they may be lost if the app stops
			// abruptly.
			PlayerPrefs.Save();
		}

		public override void Clear()
		{
			// Deletes every PlayerPrefs key, not only the ones this class wrote.
			PlayerPrefs.DeleteAll();
		}

		public override void Deletekey(string key)
		{
			PlayerPrefs.DeleteKey(key);
		}

		public override bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(key);
		}

		public override void SetInt (string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		public override void SetFloat (string key, float value)
		{
			PlayerPrefs.SetFloat(key, value);
		}

		public override void SetString (string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}

		public override void SetBoolean(string key, bool value)
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		public override int GetInt (string key, int defaultValue)
		{
			return PlayerPrefs.GetInt(key, defaultValue);
		}

		/// <summary>
		/// For a missing key, PlayerPrefs returns 0. The float and string overloads without a
		/// default return 0f and an empty string.
		/// </summary>
		public override int GetInt (string key)
		{
			return PlayerPrefs.GetInt(key);
		}

		public override float GetFloat (string key, float defaultValue)
		{
			return PlayerPrefs.GetFloat(key, defaultValue);
		}

		public override float GetFloat (string key)
		{
			return PlayerPrefs.GetFloat(key);
		}

		public override string GetString (string key, string defaultValue)
		{
			return PlayerPrefs.GetString(key, defaultValue);
		}

		public override string GetString (string key)
		{
			return PlayerPrefs.GetString(key);
		}

		public override bool GetBoolean (string key, bool defaultValue)
		{
			// The default is encoded the same way, so a missing key reads back as defaultValue. A
			// stored int other than 1, such as 2, reads as false.
			return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
		}

		public override bool GetBoolean (string key)
		{
			return PlayerPrefs.GetInt(key) == 1;
		}

		#endregion METHODS
	}
}
