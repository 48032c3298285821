namespace WelbeVel.Modules.Analysis.Config
{
	using strange.extensions.signal.impl;

	/// <summary>
	/// Carries one analytics event from SendAnalyticsEventMediator to AnalyticsMediator; shared
	/// across contexts.
	/// </summary>
	public class SendEventAnalyticsSignal : Signal<CategoryType, ActionType, ExtraParams>
	{
		public SendEventAnalyticsSignal() : base()
		{

		}
	}
}
