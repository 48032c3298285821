/*
 * Connects one mini-game button to its start signal: the view reports its MiniGameType,
 * MiniGameClicked casts it to int for the inherited onClick hook, and the override casts it back
 * and dispatches the matching signal. Every signal is injected from the main menu context, which
 * binds each to the command loading that scene.
 */
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.Modifications.Config;

namespace WelbeVel.Modules.MainMenu.Views
{
	/// <summary>
	/// Starts the mini-game of the clicked button through its Start…MiniGameSignal; the base class
	/// has already passed the mini-game's name on.
	/// </summary>
	public class StartMiniGameButtonMediator : BaseMiniGameButtonMediator
	{
		[Inject]
		public StartMiniGameButtonView _view { get; set; }

		[Inject]
		public StartBraidingMiniGameSignal _startBraidingMiniGame { get; set; }

		[Inject]
		public StartDressupMiniGameSignal _startDressupMiniGame { get; set; }

		[Inject]
		public StartHairSalonMiniGameSignal _startHairSalonMiniGame { get; set; }

		[Inject]
		public StartMakeupMiniGameSignal _startMakeupMiniGame { get; set; }

		[Inject]
		public StartManicureMiniGameSignal _startManicureMiniGame { get; set; }

		[Inject]
		public StartPedicureMiniGameSignal _startPedicureMiniGame { get; set; }

		[Inject]
		public StartSpaMiniGameSignal _startSpaMiniGame { get; set; }

		protected override void Register()
		{
			_view.OnMiniGameChanged += MiniGameClicked;
			_view.Init();
		}

		protected override void Remove()
		{
			// Unhooked before CleanUp detaches the button, the reverse of Register.
			_view.OnMiniGameChanged -= MiniGameClicked;
			_view.CleanUp();
		}

		protected override void onClick(int i)
		{
			// Cast back to MiniGameType; an int with no matching member hits no case and
			// dispatches nothing. For example, 2 is HairSalon.
			switch ((MiniGameType)i)
			{
				case MiniGameType.Braiding:
					_startBraidingMiniGame.Dispatch();
					break;
				case MiniGameType.Dressup:
					_startDressupMiniGame.Dispatch();
					break;
				case MiniGameType.HairSalon:
					_startHairSalonMiniGame.Dispatch();
					break;
				case MiniGameType.Makeup:
					_startMakeupMiniGame.Dispatch();
					break;
				case MiniGameType.Manicure:
					_startManicureMiniGame.Dispatch();
					break;
				case MiniGameType.Pedicure:
					_startPedicureMiniGame.Dispatch();
					break;
				case MiniGameType.Spa:
					_startSpaMiniGame.Dispatch();
					break;
			}
		}

		/// <summary>
		/// The int round trip keeps the value, since MiniGameType is a plain int enum.
		/// </summary>
		private void MiniGameClicked(MiniGameType miniGameType)
		{
			onClick((int)miniGameType);
		}
	}
}
