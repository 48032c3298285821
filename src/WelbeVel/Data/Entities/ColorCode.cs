using System;
using UnityEngine;

namespace WelbeVel.Data.Entities
{
    /// <summary>
    /// A colour ID and its hex value (without "#"), stored in the database asset.
    /// </summary>
    [Serializable]
    public class ColorCode
    {
        [SerializeField]
        private string _id;

        [SerializeField]
        private string _hex;

        public ColorCode() { }

        public string ID
        {
            get { return _id; }
        }

        public string Hex
        {
            get { return _hex; }
        }
    }
}
