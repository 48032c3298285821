/*
 * Abstract base for key-value storage, declaring loading, saving, clearing, deleting and checking
 * keys, plus setters and getters for int, float, string and boolean values. Each getter comes in a
 * form with a caller-supplied default and one without, and every member is left for subclasses to
 * implement.
 */
namespace WelbeVel.Modules.Common.Config
{
	using UnityEngine;

	public abstract class BaseSaveLoad : ISaveLoad
	{
		#region METHODS

		public abstract void Load ();
		public abstract void Save ();
        public abstract void Clear();
        public abstract void Deletekey(string key);
        public abstract bool HasKey(string key);
		public abstract void SetInt (string key, int value);
		public abstract void SetFloat (string key, float value);
		public abstract void SetString (string key, string value);
        public abstract void SetBoolean(string key, bool value);
		public abstract int GetInt (string key, int defaultValue);
		public abstract int GetInt (string key);
		public abstract float GetFloat (string key, float defaultValue);
		public abstract float GetFloat (string key);
		public abstract string GetString (string key, string defaultValue);
		public abstract string GetString (string key);
		public abstract bool GetBoolean (string key, bool defaultValue);
		public abstract bool GetBoolean (string key);

		#endregion METHODS
	}
}
