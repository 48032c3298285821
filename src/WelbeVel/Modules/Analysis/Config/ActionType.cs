namespace WelbeVel.Modules.Analysis.Config
{
	/// <summary>
	/// The analytics action of an event; its name is sent as the event's action.
	/// </summary>
	public enum ActionType
	{
		Start,
		Complete,
		Fail,
		Show,
		Skip,
		Purchase
	}
}
