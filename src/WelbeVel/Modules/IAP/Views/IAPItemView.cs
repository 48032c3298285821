/*
 * Store entry view that wires its optional button in Init and, on each click, raises OnPurchaseIAP
 * with the item id set in the inspector so the mediator can purchase it. CleanUp removes the click
 * listener that Init added, and both methods skip a missing button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.IAP.Views
{
    public class IAPItemView : BaseView
    {
        [SerializeField]
        [Header("Button")]
        private Button _button;

        [SerializeField]
        [Header("Name Label")]
        private Text _nameLabel;

        [SerializeField]
        [Header("Description Label")]
        private Text _descriptionLabel;

        [SerializeField]
        [Header("Price Label")]
        private Text _priceLabel;

        /// <summary>
        /// Serialized product id; GetID reads it during mediator registration, and every click
        /// sends it.
        /// </summary>
        [SerializeField]
        [Header("IAP Item ID")]
        private string _id;

        private string _name;
        private string _description;
        private string _price;

        public event Action<string> OnPurchaseIAP;

        public IAPItemView() : base() { }

        internal override void Init()
        {
            if(_button != null)
            {
                _button.onClick.AddListener(OnClick);
            }
        }

        internal override void CleanUp()
        {
            if(_button != null)
            {
                _button.onClick.RemoveListener(OnClick);
            }
        }

        internal void SetNameLabel(string name)
        {
            if (name == null)
            {
                throw new System.ArgumentNullException("name");
            }
        }

        internal void SetDescriptionLabel(string description)
        {
            if (description == null)
            {
                throw new System.ArgumentNullException("description");
            }
        }

        internal void SetPriceLabel(string price)
        {
            if (price == null)
            {
                throw new System.ArgumentNullException("price");
            }
        }

        /// <summary>
        /// Throws ArgumentNullException when no id is configured; otherwise returns the id
        /// unchanged.
        /// </summary>
        internal string GetID()
        {
            if (_id == null)
            {
                throw new System.ArgumentNullException("id");
            }

            return _id;
        }

        internal void UpdateView()
        {
        }

        /// <summary>
        /// Passes the serialized id, so a null id throws in PurchaseIAP before any subscriber runs.
        /// </summary>
        private void OnClick()
        {
            PurchaseIAP(_id);
        }

        private void PurchaseIAP(string id)
        {
            if(id == null)
            {
                throw new System.ArgumentNullException("id");
            }

            // Copies the delegate to a local so that a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            Action<string> handlerIAP = OnPurchaseIAP;

            // With no subscriber, the click is dropped silently.
            if (handlerIAP != null)
            {
                handlerIAP(id);
            }
        }
    }
}
