/*
 * Connects StableDoorsView to the app's signals. A new-stable signal builds a stable in the view,
 * and a submitted result or a main-menu reload clears all stables. A door click sets the option
 * type on the color-ID factory. A name edit goes out as OverHorseNameSignal, which this mediator
 * also routes back to the view's RenameHorse. Register subscribes to everything before the view's
 * Init, and Remove unsubscribes the same handlers before the view's CleanUp.
 */
using WelbeVel.Data.Entities;
using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.MiniGames.Config;

public class StableDoorsMediator : BaseMediator {

    public StableDoorsMediator()
    {
        
    }
    [Inject]
    public StableDoorsView _view { get; set; }

    [Inject]
    public CreateNewStableSignal _createNewStableSignal { get; set; }

    [Inject]
    public IColorIDFactory _colorIDFactory { get; set; }

    [Inject]
    public SubmitResultSignal _submitResultSignal { get; set; }

    [Inject]
    public ReloadMainMenuSignal _reloadMainMenuSignal { get; set; }

    [Inject]
    public OverHorseNameSignal _overHorseNameSignal { get; set; }

    protected override void Register()
    {
        _createNewStableSignal.AddListener(CreateNewStable);
        // Added before StableControlMediator's listeners, so the old stables go before it
        // creates them again.
        _submitResultSignal.AddListener(DestroyStables);
        _reloadMainMenuSignal.AddListener(_view.DestroyAll);
        // Because OnNameEdited dispatches this same signal, a name typed in the view comes back
        // here and renames the horse, while any other listener of the signal sees it too.
        _overHorseNameSignal.AddListener(_view.RenameHorse);

        _view.OnDoorClick += OnDoorClicked;
        _view.OnNameEdited += OnNameEdited;

        base.Register();
        // Init creates the view's stable list, which CreateNewStable and DestroyAll use, so it
        // must run before any stable signal is handled.
        _view.Init();
    }

    protected override void Remove()
    {
        _createNewStableSignal.RemoveListener(CreateNewStable);
        _submitResultSignal.RemoveListener(DestroyStables);
        _reloadMainMenuSignal.RemoveListener(_view.DestroyAll);
        _overHorseNameSignal.RemoveListener(_view.RenameHorse);

        _view.OnDoorClick -= OnDoorClicked;
        _view.OnNameEdited -= OnNameEdited;

        base.Remove();
        // CleanUp detaches the view's click handlers from its stables; the stable objects are not
        // destroyed here.
        _view.CleanUp();
    }

    void OnDoorClicked(int id)
    {
        // The door's id, which is the horse id, is passed on as the option type.
        _colorIDFactory.SetOptionType(id);
    }

    void OnNameEdited(int index, string name)
    {
        _overHorseNameSignal.Dispatch(index, name);
    }

    /// <summary>
    /// The result's content is not read; any submission clears the stables.
    /// </summary>
    void DestroyStables(Result result)
    {
        _view.DestroyAll();
    }

    void CreateNewStable(WelbeVel.HorseBraiding.SaveLoad.BaseHorse horse)
    {
        _view.CreateNewStable(horse);
    }
}
