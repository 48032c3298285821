/*
 * Declares StrangeIoC signals; each generic argument list fixes the payload a listener receives,
 * such as a button type with a flag.
 */
namespace WelbeVel.Modules.Common.Config
{
	using strange.extensions.signal.impl;
	using WelbeVel.Modules.MiniGames.Config;
	using WelbeVel.Modules.Database.Config;

	public class StartSignal : Signal{}
	public class DisableButtonSignal : Signal<ButtonTypes,bool> {}
	public class PassMiniGameNameSignal : Signal<MiniGameName>{}
	public class PassOptionTypeSignal : Signal<OptionType> {}
	public class ChangeMiniGameSignal : Signal<MiniGameName,OptionType> {}
}
