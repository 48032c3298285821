/*
 * Starts the view's database loading on registration and relays the view's OnLoadModules event as
 * a LoadModulesSignal dispatch.
 */
using System.Collections.Generic;
using UnityEngine;

using WelbeVel.Data.Entities;
using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.Main.Config;

namespace WelbeVel.Modules.Main.Config
{ 
    public class LoadDatabaseMediator : BaseMediator
    {
        [Inject] public LoadDatabaseView _view { get; set; }
        [Inject] public LoadModulesSignal _loadModulesSignal { get; set; }

        public LoadDatabaseMediator() : base() { }

        protected override void Register()
        {
            base.Register();
            // Subscribes before StartLoading so that the event raised once the database arrives is
            // not missed.
            _view.OnLoadModules += OnLoadModules;

            _view.StartLoading();
        }

        protected override void Remove()
        {
            base.Remove();
            _view.OnLoadModules -= OnLoadModules;
        }

        private void OnLoadModules()
        {
            _loadModulesSignal.Dispatch();
        }
    }
}
