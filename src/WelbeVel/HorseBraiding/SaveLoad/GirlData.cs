/*
 * Serializable holder for a single Girl, read and replaced through a getter and a setter.
 */
using System;
using UnityEngine;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    [Serializable]
	public class GirlData 
	{
        private Girl _girl;

        public Girl GetGirl()
        {
            return _girl;
        }

        public void SetGirl(Girl girl)
        {
            _girl = girl;
        }
    }
}
