namespace WelbeVel.Modules.Common.Config
{
	/// <summary>
	/// Which button a DisableButtonSignal shows or hides. None is for buttons no signal names,
	/// such as the end and reset buttons.
	/// </summary>
	public enum ButtonTypes
	{
		None,
		SwitchStatePrev,
		SwitchStateNext
	}
}
