/*
 * Base mediator that takes the StartMiniGameButtonView from its own object in PreRegister. While
 * registered, it forwards each OnMiniGameChanged as a PassMiniGameNameSignal dispatch. Subclasses
 * extend it through the empty Register, Remove and onClick overrides, where Register runs after
 * the event is attached and Remove runs after it is detached.
 */
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Modifications.Config;

namespace WelbeVel.Modules.MainMenu.Views
{
	public class BaseMiniGameButtonMediator : strange.extensions.mediation.impl.Mediator
	{
		private StartMiniGameButtonView _baseView;

		[Inject]
		public PassMiniGameNameSignal _passMiniGameName {get;set;}

		public override void PreRegister()
		{
			base.PreRegister();
			_baseView = GetComponent<StartMiniGameButtonView>();
		}

		public override void OnRegister()
		{
			base.OnRegister();
			_baseView.OnMiniGameChanged += MiniGameChanged;

			Register();
		}

		public override void OnRemove()
		{
			base.OnRemove();
			_baseView.OnMiniGameChanged -= MiniGameChanged;
			
			Remove();
		}

		protected virtual void Register()
		{
		}

		protected virtual void Remove()
		{
		}

		protected virtual void onClick(int i)
		{
		}

		private void MiniGameChanged(MiniGameType miniGameType)
		{
			// The cast converts by numeric value, so each MiniGameType member must share its
			// number with the matching MiniGameName member.
			_passMiniGameName.Dispatch((MiniGameName)miniGameType);
		}
	}
}
