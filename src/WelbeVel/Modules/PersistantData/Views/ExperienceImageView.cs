/*
 * Shows the level label, an experience label and an experience fill image. The mediator sets the
 * bounds first and then calls onExperienceChanged with a value that is negated here. The label
 * therefore shows the XP still needed for the next level, and a Progress is built from that
 * amount. The bar is set to one minus the resulting ProgressValue, inverting it.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Objectives.Config;
using strange.extensions.mediation.impl;

namespace WelbeVel.Modules.PersistantData.Views
{
    public class ExperienceImageView : View
    {
        [SerializeField]
        [Header("Experience Text")]
        private Text _experienceText;

        [SerializeField]
        [Header("Level Text")]
        private Text _levelText;

        [SerializeField]
        [Header("Experience Bar")]
        private Image _experienceBar;

        private int _experience;
        private int _minExperience;
        private int _maxExperience;
        
        private Progress _progress;

        internal void onExperienceChanged(int exp) {
            _experience = exp;

            // With bounds 0 and 150 and an input of -70, Progress receives 70, and the next step
            // shows 70 in the label.
            _progress = new Progress(_minExperience, _maxExperience, -_experience);

            SetExperienceText((-_experience).ToString());
            // 1 + -x is 1 - x, so a ProgressValue of 0 fills the bar fully.
            SetExperienceBarValue(1 + -_progress.ProgressValue);
        }
        
        internal void SetMinValue(int min) 
        {
            _minExperience = min;
        }

        internal void SetMaxValue(int max)
        {
            _maxExperience = max;
        }

        internal void SetLevelText(string text)
        {
            if(_levelText != null)
            {
                _levelText.text = text;
            }
        }
        
        private void SetExperienceText(string text)
        {
            // Reads the level label as it stands, so the experience text follows whatever level
            // text was set last; without a level label it shows the experience.
            if(_experienceText != null && _levelText != null && _levelText.text.Equals("MAX"))
            {
                _experienceText.text = "MAX";
            }
            else if(_experienceText != null)
            {
                _experienceText.text = text;
            }
        }

        private void SetExperienceBarValue(float value)
        {
            if(_experienceBar != null)
            {
                _experienceBar.fillAmount = value;
            }
        }
        
    }
}
