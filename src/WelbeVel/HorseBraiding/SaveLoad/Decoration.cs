/*
 * Serializable decoration record with a string ID and a position stored as three separate floats.
 * The position can be read back as a Vector3 and set either from a Vector3 or from three values.
 */
using System;
using UnityEngine;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    [Serializable]
    public class Decoration : IDecoration
    {
        public float _x;
        public float _y;
        public float _z;
        public string ID;

        public Vector3 GetPosition()
        {
            return new Vector3(_x, _y, _z);
        }
        public void SetPosition(Vector3 location)
        {
            _x = location.x;
            _y = location.y;
            _z = location.z;
        }

        public void SetPosition(float x, float y, float z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public void SetSpriteID(int ID)
        {
        }

        public int GetSpriteID()
        {
            return 0;
        }

        public void SetDecoration()
        {
        }
    }
}
