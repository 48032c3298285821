namespace WelbeVel.Modules.IAP.Views
{
    /// <summary>
    /// What a ShowHideStoreView button does to the store.
    /// </summary>
    public enum ActionType
    {
        Show,
        Hide
    }
}
