using UnityEngine;

namespace WelbeVel.Modules.IAP.Views
{
    /// <summary>
    /// Sits on the store canvas and shows or hides it through its CanvasGroup, so the canvas
    /// objects stay alive (and registered) while hidden.
    /// </summary>
    public class CanvasHandler : MonoBehaviour, ICanvasHandler
    {
        [SerializeField]
        [Header("Canvas Group")]
        private CanvasGroup _canvasGroup;

        public CanvasHandler() : base() { }

        public void Enable()
        {
            SetState(true);
        }

        public void Disable()
        {
            SetState(false);
        }

        private void SetState(bool state)
        {
            _canvasGroup.alpha = state ? 1 : 0;
            _canvasGroup.blocksRaycasts = state;
            _canvasGroup.interactable = state;
        }
    }
}
