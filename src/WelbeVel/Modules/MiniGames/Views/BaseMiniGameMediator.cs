/*
 * Connects the mini-game view to the application's signals. PreRegister takes the view and the
 * ICompletable from this GameObject, and OnRegister then subscribes to both and to the switch,
 * reset and end signals. Start initialises the view and collects every IState below it, including
 * inactive ones. It registers each state with the view under its index and forwards state
 * completions to the view. Ending the mini-game shows an automatic ad and builds a Result from the
 * view's completed count against the number of states found. On full completion it saves the
 * view's mane ID to the current horse, then dispatches the result and RemoveRootSignal. OnRemove
 * undoes every subscription and clears the view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Common.Config;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Main.Config;
using WelbeVel.Modules.Ads.Config;

namespace WelbeVel.Modules.MiniGames.Views {
    public class BaseMiniGameMediator : Mediator {

        [Inject]
        public SwitchStateSignal SwitchStateSignal { get; set; }

        [Inject]
        public ResetStateSignal ResetStateSignal { get; set; }

        [Inject]
        public DisableButtonSignal DisableButtonSignal { get; set; }

        [Inject]
        public SubmitResultSignal SubmitResultSignal { get; set; }

        [Inject]
        public ResetMiniGameSignal ResetMiniGameSignal { get; set; }

        [Inject]
        public EndMiniGameSignal EndMiniGameSignal { get; set; }
        
        [Inject]
        public RemoveRootSignal RemoveRootSignal { get; set; }

        [Inject]
        public ShowAdsSignal ShowAdsSignal { get; set; }

        private BaseMiniGameView _view;
        private ICompletable _completable;

        private IState[] _states;

        /// <summary>
        /// Runs before OnRegister, so _view and _completable are already set when OnRegister
        /// subscribes to their events.
        /// </summary>
        public override void PreRegister() {
            SetView(GetComponent<BaseMiniGameView>());
            SetCompletable(GetComponent<ICompletable>());
        }

        public override void OnRegister() {
            _completable.OnCompleted += onCompleted;

            SwitchStateSignal.AddListener(onSwitchState);
            ResetMiniGameSignal.AddListener(onResetMiniGame);
            this.EndMiniGameSignal.AddListener(onEndMiniGame);

            _view.OnDisableButton += onDisableButton;
        }

        public override void OnRemove() {
            _completable.OnCompleted -= onCompleted;

            SwitchStateSignal.RemoveListener(onSwitchState);
            ResetMiniGameSignal.RemoveListener(onResetMiniGame);
            this.EndMiniGameSignal.RemoveListener(onEndMiniGame);

            _view.OnDisableButton -= onDisableButton;

            _view.CleanUp();
            RemoveListeners();
        }

        /// <summary>
        /// The array index becomes each state's ID, and the array length is later used as the
        /// Result total. Passing true includes states on inactive children.
        /// </summary>
        protected virtual void Start() {
            _view.Init();
            _states = GetComponentsInChildren<IState>(true);
            for(int i = 0 ; i < _states.Length ; i++) {
                onSubscribeState(_states[i], i);
                _states[i].OnCompleted += onStateCompleted;
            }
        }

        /// <summary>
        /// Hooked to the ICompletable's OnCompleted event. It is empty here so derived mediators
        /// can override it.
        /// </summary>
        public virtual void onCompleted() {
        }

        #region Methods
        
        private void SetView(BaseMiniGameView view) {
            _view = view;
        }

        private void SetCompletable(ICompletable completable) {
            _completable = completable;
        }

        private void RemoveListeners() {
            for(int i = 0 ; i < _states.Length ; i++) {
                _states[i].OnCompleted -= onStateCompleted;
            }
        }
        #endregion

        #region Events
        private void onStateCompleted(IState state) {
            _view.onCompleted(state);
        }

        private void onSubscribeState(IState state, int id) {
            StateData data = new StateData(state, id, false);
            _view.AddState(data);
        }

        /// <summary>
        /// After moving, ResetStateSignal is sent with false, which marks a step change and sets it
        /// apart from a full reset's true.
        /// </summary>
        private void onSwitchState(int step) {
            _view.SwitchState(step);
            ResetStateSignal.Dispatch(false);
        }

        private void onDisableButton(ButtonTypes buttonType, bool state) {
            DisableButtonSignal.Dispatch(buttonType, state);
        }

        /// <summary>
        /// Example: 4 states found in Start with 3 reported completed gives Result(name, 4, 3),
        /// which is 75 percent.
        /// </summary>
        private Result CheckFullComplete() {
            return new Result(_view.MiniGameName, _states.Length, _view.ReportStatesCompleted());
        }

        /// <summary>
        /// The result is dispatched before RemoveRootSignal, so result listeners run before the
        /// root is removed.
        /// </summary>
        private void SubmitAndReturn() {
            SubmitResult();
            RemoveRootSignal.Dispatch();
        }

        private void onResetMiniGame() {
            ResetStateSignal.Dispatch(true);
            _view.SwitchToFirstState();
        }

        private void onEndMiniGame() {
            ShowAdsSignal.Dispatch(AdType.Automatic);
            SubmitAndReturn();
        }

        private void SubmitResult() {
            Result result = CheckFullComplete();

            // Exact float comparison that holds only when completed equals total, for example 4/4
            // giving 100. With zero states the fraction is NaN, so nothing is saved.
            if(result.Percentage == 100) {
                BaseHorse horse = Persistance.GetCurrentHorse();
                horse.SetManeID(_view._maneID);
                horse.SaveHorse();
            }

            SubmitResultSignal.Dispatch(result);
        }
        #endregion
    }
}
