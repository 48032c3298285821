/*
 * Holds an in-app purchase item's id, name, description and localized price, and each setter
 * rejects null. The constructor goes through those setters. Equality compares only the ID, so
 * IAPItemMediator can build a purchasable item from just an id, with empty strings for the other
 * fields.
 */
using System;
using UnityEngine;

using WelbeVel.Billing;

namespace WelbeVel.Modules.IAP.Config
{ 
    public class IAPItem : IIAPItem
    {
        private string _id;
        private string _name;
        private string _description;
        private string _localizedPrice;

        /// <summary>
        /// A null argument throws ArgumentNullException through the matching setter; empty strings
        /// are accepted.
        /// </summary>
        public IAPItem(string id, string name, string description, string price)
        {
            SetID(id);
            SetName(name);
            SetDescription(description);
            SetLocalizedPrice(price);
        }

        public string ID { get { return _id; } }
        public string Name { get { return _name; } }
        public string Description { get { return _description; } }
        public string LocalizedPrice { get { return _localizedPrice; } }

        public void SetID(string id)
        {
            if (id == null)
            {
                throw new System.ArgumentNullException("id");
            }
            _id = id;
        }

        public void SetName(string name)
        {
            if (name == null)
            {
                throw new System.ArgumentNullException("name");
            }
            _name = name;
        }

        public void SetDescription(string description)
        {
            if (description == null)
            {
                throw new System.ArgumentNullException("description");
            }
            _description = description;
        }

        public void SetLocalizedPrice(string price)
        {
            if (price == null)
            {
                throw new System.ArgumentNullException("price");
            }
            _localizedPrice = price;
        }

        /// <summary>
        /// Two items are equal when their ID strings match, whatever their name, description or
        /// price. A null argument throws ArgumentNullException, and an argument that is not an
        /// IAPItem fails the cast.
        /// </summary>
        public override bool Equals(object other)
        {
            if((IAPItem)other == null)
            {
                throw new System.ArgumentNullException("other");
            }
            return ((IAPItem)other).ID == _id;
        }
    }
}
