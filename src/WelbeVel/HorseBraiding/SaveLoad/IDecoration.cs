using UnityEngine;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    /// <summary>
    /// A decoration placed on a horse; its position is kept with the horse.
    /// </summary>
    public interface IDecoration
    {
        void SetPosition(Vector3 location);
    }
}
