namespace WelbeVel.Modules.Database.Config
{
	/// <summary>
	/// The option passed with PassOptionTypeSignal and ChangeMiniGameSignal; no code names its
	/// values yet.
	/// </summary>
	public enum OptionType
	{
	}
}
