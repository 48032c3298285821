namespace WelbeVel.Modules.Common.Config
{
	/// <summary>
	/// Marker for key-value persistence; BaseSaveLoad lists the members a store provides.
	/// </summary>
	public interface ISaveLoad
	{
	}
}
