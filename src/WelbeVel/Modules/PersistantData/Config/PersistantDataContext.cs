using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.PersistantData.Models;
using WelbeVel.Modules.PersistantData.Views;

namespace WelbeVel.Modules.PersistantData.Config
{
    public class PersistantDataContext : SignalContext
    {
        public PersistantDataContext(MonoBehaviour view) : base(view)
        {
        }

        public PersistantDataContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            // CrossContext shares one currency and one experience with every module, so gold and
            // XP changed anywhere are the ones these views show and save.
            injectionBinder.Bind<ICurrency>().To<CurrencyModel>().ToSingleton().CrossContext();
            injectionBinder.Bind<IExperience>().To<ExperienceModel>().ToSingleton().CrossContext();

            mediationBinder.Bind<BaseGoldView>().To<BaseGoldMediator>();
            mediationBinder.Bind<ExperienceImageView>().To<ExperienceImageMediator>();
            mediationBinder.Bind<AddCurrencyView>().To<AddCurrencyMediator>();
        }
    }
}
