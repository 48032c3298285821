/*
 * Debug view that copies an IExperience's name, level, current XP and level thresholds into public
 * fields, and logs level-ups and XP changes. SetExperience must be called before Init, Add or
 * SetInformation, because each of them dereferences the stored experience. CleanUp detaches the
 * two handlers that Init attached.
 */
using UnityEngine;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.Debugging.Views
{
	public class DebugExperienceView : strange.extensions.mediation.impl.View
	{

		/// <summary>
		/// Assigned only through SetExperience and null until then.
		/// </summary>
		private IExperience _experience;

		[SerializeField]
		[Header("Amount to add")]
		private int _amount;

		//Debugging
		[HideInInspector] public int _xpLastLevel;
		[HideInInspector] public int _xpNextLevel;
		[HideInInspector] public int _currentExp;
		[HideInInspector] public int _currentLevel;
		[HideInInspector] public string _name = string.Empty; //Name needs to be blank otherwise it shows null in the viewport and in game

		public void Init()
		{
			SetInformation();

			//Listeners
			_experience.OnLevelUp += onLevelUp;
			_experience.OnXpChanged += onXpChanged;
		}

		public void CleanUp()
		{
			_experience.OnLevelUp -= onLevelUp;
			_experience.OnXpChanged -= onXpChanged;
		}

		public void Add()
		{
			// Refreshes the copied fields right after adding, so they show the new total and any
			// level change it caused.
			_experience.Add(_amount);
			SetInformation();
		}

		public void SetExperience(IExperience experience)
		{
			_experience = experience;
		}

		 public void SetInformation()
		{
			_name = _experience.Name;
			_xpLastLevel = _experience.GetXPForLastLevel();
			_xpNextLevel = _experience.GetXPForNextLevel();
			_currentExp = _experience.EXP;
			_currentLevel = _experience.Level;
		}

		private void onLevelUp()
		{
			Debug.Log("LEVEL UP : " + _experience.Level);
		}

		private void onXpChanged(int exp)
		{
			Debug.Log("CURRENT EXP : " + exp);
		}

	}
}
