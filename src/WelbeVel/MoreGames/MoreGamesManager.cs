namespace WelbeVel.MoreGames
{
	using UnityEngine;
	using WelbeVel.Modules.Common;

	/// <summary>
	/// Opens the more-games page set in the Global settings.
	/// </summary>
	public class MoreGamesManager : Singleton<MoreGamesManager>
	{
		public void Show()
		{
			Application.OpenURL(Global.MoreGameUrl);
		}
	}
}
