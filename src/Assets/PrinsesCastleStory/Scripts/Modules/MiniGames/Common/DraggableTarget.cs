using UnityEngine;
using WelbeVel.HorseBraiding.Drag;

namespace Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common
{
    /// <summary>
    /// A target dragged through the BaseDrag on the same object; it can be made (non-)draggable.
    /// </summary>
    public class DraggableTarget : BaseTarget
    {
        /// <summary>
        /// A disabled BaseDrag gets no drag events, so the target can no longer be dragged.
        /// </summary>
        public void SetInteractive(bool state)
        {
            GetComponent<BaseDrag>().enabled = state;
        }
    }
}
