namespace WelbeVel.Modules.Analysis.Config
{
	/// <summary>
	/// The analytics category of an event; AnalyticsMediator turns it into the event's category
	/// string.
	/// </summary>
	public enum CategoryType
	{
		Unknown,
		Level,
		Game,
		AD,
		IAP
	}
}
