/*
 * Store view that shows or hides itself by enabling or disabling the ICanvasHandler found on its
 * assigned canvas object.
 */
using UnityEngine;

using WelbeVel.Modules.Core.Views;

namespace WelbeVel.Modules.IAP.Views
{
    public class IAPStoreView : BaseView
    {
        [SerializeField]
        [Header("Canvas Handler")]
        private GameObject _canvas;
        private ICanvasHandler _canvasHandler;

        public IAPStoreView() : base() { }

        internal override void Init()
        {
            // The handler is resolved only here, so a Show or Hide call before Init would
            // dereference null.
            _canvasHandler = _canvas.GetComponent<ICanvasHandler>();

            base.Init();
        }

        internal override void CleanUp()
        {
            base.CleanUp();
        }

        internal void Show()
        {
            _canvasHandler.Enable();
        }

        internal void Hide()
        {
            _canvasHandler.Disable();
        }
    }
}
