using UnityEngine;

namespace Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common
{
    /// <summary>
    /// An object that objective actions can switch on and off.
    /// </summary>
    public class BaseTarget : MonoBehaviour
    {
        public virtual void SetEnabledState(bool state)
        {
            gameObject.SetActive(state);
        }
    }
}
