/*
 * Static access point to a GlobalSettings asset loaded from Resources on first use. Every property
 * calls Check, which loads the asset once and caches it, then reads the matching field; later
 * calls return early once a load has succeeded. ReturnDataWithName searches the configured
 * minigames for a name.
 */
namespace WelbeVel.Modules.Common
{
	using WelbeVel.Modules.IAP.Config;
	using WelbeVel.Modules.MiniGames.Config;
	using UnityEngine;

	public static class Global
	{
		#region FIELDS

		/// <summary>
		/// Resources path of the settings asset, relative to a Resources folder.
		/// </summary>
		private const string GlobalSettingsPath = "Global/Settings";
		private static GlobalSettings _settings = null;
		/// <summary>
		/// Set only when a non-null object has been passed in, so a failed load is retried on the
		/// next access.
		/// </summary>
		private static bool _isInstantiated;

		#endregion FIELDS

		#region METHODS

		private static void SetGlobalSettings(Object settings)
		{
			if(settings == null)  {return;}

			_settings = settings as GlobalSettings;

			_isInstantiated = true;
		}

		private static bool Check()
		{			
			if (_isInstantiated) {return true;}

			if (_settings == null) 
			{
				SetGlobalSettings(Resources.Load(GlobalSettingsPath));

				if (_settings == null)
					Debug.Log ("Settings----------------------");
			}

			if (_settings != null) {return true;}

			return false;
		}

		#endregion METHODS

		#region PROPERTIES




		#region CORE MODULES

		/// <summary>
		/// Returns the platform-dependent URL chosen by GlobalSettings.MoreGamesUrl.
		/// </summary>
		public static string MoreGameUrl{
			get
			{
				Check();
				return _settings.MoreGamesUrl;
			}
		}
		public static bool DatabaseModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.DatabaseModuleEnabled;
			}
		}
		public static bool SettingsModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.SettingsModuleEnabled;
			}
		}
		public static bool PersistentModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.PersistentModuleEnabled;
			}
		}
		public static bool NotificationModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.NotificationModuleEnabled;
			}
		}
		public static bool AdsModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.AdsModuleEnabled;
			}
		}
		public static bool IAPModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.IAPModuleEnabled;
			}
		}
		public static bool AnalyticsModuleEnabled{
			get
			{
				Check();
				return _settings.CoreModules.AnalyticsModuleEnabled;
			}
		}


		#endregion CORE MODULES

		/// <summary>
		/// Read on every analytics send to decide whether to log the event.
		/// </summary>
		public static bool DEBUGGING
		{
			get{ 
				Check();
				return _settings.DEBUGGING;
			}
		}

		public static float MaxStars
		{
			get{ 
				Check();
				return _settings.MaxStars;
			}
		}

		public static int CurrencyMax
		{
			get{ 
				Check();
				return _settings.CurrencyMax;
			}
		}

		public static int CurrencyMin
		{
			get{ 
				Check();
				return _settings.CurrencyMin;
			}
		}
	
		public static string CurrencyName
		{
			get
			{
				Check();
				return _settings.CurrencyName;
			}
		}

		/// <summary>
		/// Returns the asset's own array, so changes made by callers show up in the shared
		/// settings.
		/// </summary>
		public static CurrencyPack[] CurrencyPacks
		{
			get
			{
				Check();
				return _settings.CurrencyPacks;
			}
		}
	
		public static string ExperienceName
		{
			get
			{
				Check();
				return _settings.ExperienceName;
			}
		}
	
		public static int[] ExperienceArray
		{
			get
			{
				Check();
				return _settings.ExperienceArray;
			}
		}
	

		/// <summary>
		/// Returns the first minigame entry whose Name equals the argument, or null when none
		/// matches; the inner call returns that same entry because the names were just compared
		/// equal.
		/// </summary>
		public static MiniGameData ReturnDataWithName(MiniGameName name)
		{								
			Check();

			for( int i = 0; i < _settings.MiniGames.Length; i++)
			{
				MiniGameData data = _settings.MiniGames[i];

				if(name.Equals(data.Name))
				{
					return data.ReturnDataWithName(name);
				}
			}

			return null;
		}

		#endregion PROPERTIES
	}
}
