namespace WelbeVel.Data.Entities
{
	/// <summary>
	/// Keeps the option type chosen last: the id of the stable door clicked in the main menu.
	/// </summary>
	public class ColorIDFactory : IColorIDFactory
	{
		private int _optionType;

		/// <summary>
		/// The id passed to the last SetOptionType call; 0 until one is made.
		/// </summary>
		public int OptionType
		{
			get { return _optionType; }
		}

		public void SetOptionType(int optionType)
		{
			_optionType = optionType;
		}
	}
}
