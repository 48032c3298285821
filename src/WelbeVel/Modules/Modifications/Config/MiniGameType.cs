namespace WelbeVel.Modules.Modifications.Config
{
	/// <summary>
	/// The mini-game a main-menu button starts. Listed in the same order as MiniGameName, because
	/// BaseMiniGameButtonMediator casts one to the other.
	/// </summary>
	public enum MiniGameType
	{
		Braiding,
		Dressup,
		HairSalon,
		Makeup,
		Manicure,
		Pedicure,
		Spa
	}
}
