/*
 * Shows a gold amount as a label and as an image fill, and turns clicks on an optional store
 * button into the plain OnClickStoreButton event. Init attaches the click listener and CleanUp
 * detaches the same one, so the two belong in a pair. Bounds given through SetMinValue and
 * SetMaxValue are read only when onGoldChanged next runs, where a Progress is built from minimum,
 * maximum and gold. Each UI reference may be left unassigned, and its update is then skipped.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Objectives.Config;
using strange.extensions.mediation.impl;

namespace WelbeVel.Modules.PersistantData.Views
{
    public class BaseGoldView : View
    {
        public event Action OnClickStoreButton;

        [SerializeField]
        [Header("Store Button")]
        private Button _storeButton;

        [SerializeField]
        [Header("Gold Text")]
        private Text _goldText;

        [SerializeField]
        [Header("Gold Bar")]
        private Image _goldBar;

        private int _gold;
        private int _minGold;
        /// <summary>
        /// Starts at 1 against a minimum of 0, so the bounds differ until SetMaxValue is called.
        /// </summary>
        private int _maxGold = 1;
        private Progress _progress;

        internal virtual void Init()
        {
            if(_storeButton != null)
            {
                _storeButton.onClick.AddListener(onClickStoreButton);
            }
        }

        internal virtual void CleanUp()
        {
            if(_storeButton != null)
            {
                _storeButton.onClick.RemoveListener(onClickStoreButton);
            }
        }

        internal virtual void onGoldChanged(int gold)
        {
            _gold = gold;
            _progress = new Progress(_minGold, _maxGold, _gold);

            SetGoldText(_gold.ToString());
            SetGoldBarValue(_progress.ProgressValue);
        }

        internal void SetMinValue(int min)
        {
            _minGold = min;
        }

        internal void SetMaxValue(int max)
        {
            _maxGold = max;
        }

        private void onClickStoreButton()
        {
            if(OnClickStoreButton != null)
            {
                OnClickStoreButton();
            }
        }

        private void SetGoldText(string text)
        {
            if(_goldText != null)
            {
                _goldText.text = text;
            }
        }

        private void SetGoldBarValue(float value)
        {
            if(_goldBar != null)
            {
                _goldBar.fillAmount = value;
            }
        }
    }
}
