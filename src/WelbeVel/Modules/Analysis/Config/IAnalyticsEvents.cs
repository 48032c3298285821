namespace WelbeVel.Modules.Analysis.Config
{
	using WelbeVel.Modules.Ads.Config;

	/// <summary>
	/// The events the game sends to analytics, one method per category.
	/// </summary>
	public interface IAnalyticsEvents
	{
		void SendGameEvent(ActionType actionType);

		void SendLevelEvent(ActionType actionType, string levelName);

		void SendADEvent(ActionType actionType, AdType adType);

		void SendIAPEvent(ActionType actionType);
	}
}
