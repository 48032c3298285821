/*
 * Feeds an ExperienceImageView from the injected IExperience. PreRegister takes the view from the
 * same GameObject, OnRegister subscribes to level-up and XP changes and pushes the current EXP at
 * once, and OnRemove unsubscribes. Each update sends the view a range from 0 to the XP between the
 * last and next level, plus the current XP minus the next level's XP.
 */
using UnityEngine;
using WelbeVel.Modules.PersistantData.Config;
using WelbeVel.Modules.PersistantData.Views;
using strange.extensions.mediation.impl;

namespace WelbeVel.Modules.PersistantData.Views
{
    public class ExperienceImageMediator : Mediator
    {
        [Inject]
        public IExperience _experience{ get; set; }

        private ExperienceImageView _view;
        private int _min;
        private int _max;
        private int _curExp;

        public override void PreRegister()
        {
            SetView(GetComponent<ExperienceImageView>());
        }

        public override void OnRegister()
        {
            _experience.OnLevelUp += onLevelUp;
            _experience.OnXpChanged += onExperienceChanged;
            
            onExperienceChanged(_experience.EXP);
        }

        public override void OnRemove()
        {
            _experience.OnLevelUp -= onLevelUp;
            _experience.OnXpChanged -= onExperienceChanged;
        }

        private void SetView(ExperienceImageView view)
        {
            _view = view;
        }

        private void onExperienceChanged(int exp)
        {
            int lastLevelExp = _experience.GetXPForLastLevel();
            int maxExp = _experience.GetXPForNextLevel();
            
            int expRange = maxExp - lastLevelExp;
            
            _min = 0;
            _max = expRange;
            // Example: last level 100, next level 250 and EXP 180 give a range of 150 and -70
            // here, which the view negates to 70.
            _curExp = exp - maxExp;
            
            //Set Level
            if(_experience.Level >= _experience.MaxLevel)
            {
                _view.SetLevelText("MAX");
            }
            else
            {
                _view.SetLevelText(_experience.Level.ToString());
            }
            
            // Level text goes first because the view reads that label to decide whether the
            // experience text shows MAX.
            _view.SetMinValue(_min);
            _view.SetMaxValue(_max);
            _view.onExperienceChanged(_curExp);
        }
        
        private void onLevelUp()
        {
            onExperienceChanged(_experience.EXP);
        }
        
    }
}
