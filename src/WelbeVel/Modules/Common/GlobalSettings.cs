/*
 * Defines the ScriptableObject that holds project-wide settings edited in the Unity inspector,
 * together with two serializable nested groups: per-minigame limits and a set of module on/off
 * switches. Global loads one instance and reads it through the read-only properties here; only the
 * debug flag can be changed at runtime. The serialized private fields hold the values and the
 * Header attributes label them in the inspector.
 */
namespace WelbeVel.Modules.Common
{
	using WelbeVel.Modules.IAP.Config;
	using WelbeVel.Modules.MiniGames.Config;
	using UnityEngine;
	using System;

	public class GlobalSettings : ScriptableObject
	{
		#region FIELDS

        [SerializeField][Header("Core Modules")]
        private CoreModules _coreModules;

		[SerializeField][Header("More Game Url - Android")]
		private string _moreGamesUrlAndroid;

		[SerializeField][Header("More Game Url - IOS")]
		private string _moreGamesUrlIOS;

		/// <summary>
		/// Not serialized; it only caches the last URL computed by MoreGamesUrl.
		/// </summary>
		private string _moreGamesUrl;

		[SerializeField][Header("Set Debug on/off")]
		private bool _debugging;

		/// <summary>
		/// Initialised to empty so a fresh instance does not start with null here.
		/// </summary>
		[SerializeField]
		[Header("Currency Name")]
		private string _currencyName = string.Empty;

		/// <summary>
		/// Maximum and minimum are stored as entered, with no ordering enforced between them.
		/// </summary>
		[SerializeField][Header("Currency Maximum")]
		private int _currencyMax;

		[SerializeField][Header("Currency Minimum")]
		private int _currencyMin;

		[SerializeField][Header("Currency Packs")]
        private CurrencyPack[] _currencyPacks;

		[SerializeField]
		[Header("Experience Name")]
		private string _experienceName = string.Empty;

		/// <summary>
		/// Exposed unchanged through ExperienceArray and Global.ExperienceArray.
		/// </summary>
		[SerializeField][Header("Experience Array")]
		private int[] _experienceArray;

		[SerializeField][Header("Max Stars")]
		private float _maxStars;

		/// <summary>
		/// Searched by name in Global.ReturnDataWithName, which returns the first entry with a
		/// matching name if names repeat.
		/// </summary>
		[SerializeField][Header("Minigame Settings")]
		private MiniGameData[] _miniGames;

		#endregion FIELDS

		#region CONSTRUCTORS

		public GlobalSettings(){}

		#endregion CONSTRUCTORS

		#region PROPERTIES

        /// <summary>
        /// Read by Global's module-enabled properties.
        /// </summary>
        public CoreModules CoreModules
        {
            get{ return _coreModules; }
        }

        /// <summary>
        /// The iOS URL on an iPhone player, the Android URL everywhere else.
        /// </summary>
        public string MoreGamesUrl
		{
			get
			{
				_moreGamesUrl = Application.platform == RuntimePlatform.IPhonePlayer ? _moreGamesUrlIOS : _moreGamesUrlAndroid;

				return _moreGamesUrl;
			}
		}
		
		public bool DEBUGGING
		{
			get{ return _debugging;}
		}

        /// <summary>
        /// The only member that changes the settings at runtime; Global.DEBUGGING reads this flag,
        /// so analytics logging follows it.
        /// </summary>
        public void ChangeDebugState(bool state)
        {
            _debugging = state;
        }

		public int CurrencyMax
		{
			get{ return _currencyMax;}
		}

		public int CurrencyMin
		{
			get{ return _currencyMin;}
		}

		public string CurrencyName
		{
			get
			{
				return _currencyName;
			}
		}

        public CurrencyPack[] CurrencyPacks
		{
			get
			{
				return _currencyPacks;
			}
		}
	
		public string ExperienceName
		{
			get
			{
				return _experienceName;
			}
		}
	
		public int[] ExperienceArray
		{
			get{ return _experienceArray;}
		}
	
		public float MaxStars
		{
			get{ return _maxStars;}
		}
	
		/// <summary>
		/// Returns the live array, not a copy.
		/// </summary>
		public MiniGameData[] MiniGames
		{
			get{ return _miniGames;}
		}

		#endregion PROPERTIES
	}

	/// <summary>
	/// Serializable limits for one minigame, shown as a nested entry in the settings list.
	/// </summary>
	[Serializable]
	public class MiniGameData 
	{
		[SerializeField]
		[Header("Minigame Name")]
		private MiniGameName _miniGameName;

		[SerializeField]
		[Header("Maximum XP")]
		private float _maximumXP;

		[SerializeField]
		[Header("Maximum Gold")]
		private float _maximumGold;

		#region CONSTRUCTORS

		public MiniGameData (){}

		#endregion CONSTRUCTORS

		#region PROPERTIES
		
		public float MaximumXP
		{
			get
			{
				return _maximumXP;
			}
		}
		
		public float MaximumGold
		{
			get
			{
				return _maximumGold;
			}
		}
		
		public MiniGameName	Name
		{
			get
			{
				return _miniGameName;
			}
		}
		
		#endregion PROPERTIES
		
		#region METHODS
		
		/// <summary>
		/// Returns this entry when its name equals the argument, otherwise null; Global calls it
		/// only after that same comparison has passed.
		/// </summary>
		public MiniGameData ReturnDataWithName (MiniGameName name)
		{
			if(_miniGameName.Equals(name))
			{
				return this;
			}
			
			return null;
		}
		
		#endregion METHODS
	}

    /// <summary>
    /// Serializable group of per-module switches; each defaults to true, so a new settings asset
    /// starts with every module enabled.
    /// </summary>
    [Serializable]
    public class CoreModules
    {
        [SerializeField]
        [Header("Database Module Enabled")]
        private bool _databaseModuleEnabled = true;

        [SerializeField]
        [Header("Settings Module Enabled")]
        private bool _settingsModuleEnabled = true;

        [SerializeField]
        [Header("Persistent Module Enabled")]
        private bool _persistentModuleEnabled = true;

        [SerializeField]
        [Header("Notification Module Enabled")]
        private bool _notificationModuleEnabled = true;

        [SerializeField]
        [Header("Ads Module Enabled")]
        private bool _adsModuleEnabled = true;

        [SerializeField]
        [Header("IAP Module Enabled")]
        private bool _IAPModuleEnabled = true;

        [SerializeField]
        [Header("Analytics Module Enabled")]
        private bool _analyticsModuleEnabled = true;

        #region CONSTRUCTORS

        public CoreModules(){}

        #endregion

        #region PROPERTIES

        public bool DatabaseModuleEnabled
        {
            get{ return _databaseModuleEnabled;}
        }

        public bool SettingsModuleEnabled
        {
            get{ return _settingsModuleEnabled;}
        }

        public bool PersistentModuleEnabled
        {
            get{ return _persistentModuleEnabled;}
        }

        public bool NotificationModuleEnabled
        {
            get{ return _notificationModuleEnabled;}
        }

        public bool AdsModuleEnabled
        {
            get{ return _adsModuleEnabled;}
        }

        public bool IAPModuleEnabled
        {
            get{ return _IAPModuleEnabled;}
        }

        public bool AnalyticsModuleEnabled
        {
            get{ return _analyticsModuleEnabled;}
        }

        #endregion
    }
}
