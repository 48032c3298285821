namespace WelbeVel.Modules.Analysis.Config
{
	/// <summary>
	/// An analytics backend that sends one event per call.
	/// </summary>
	public interface IAnalytics
	{
		void SendEventToAnalytics(string category, string action);

		void SendEventToAnalytics(string category, string action, string eventLabel);

		void SendEventToAnalytics(string category, string action, string eventLabel, int eventValue);
	}
}
