namespace WelbeVel.Modules.IAP.Views
{
    /// <summary>
    /// Shows and hides a canvas; IAPStoreView finds it on its canvas object.
    /// </summary>
    public interface ICanvasHandler
    {
        void Enable();
        void Disable();
    }
}
