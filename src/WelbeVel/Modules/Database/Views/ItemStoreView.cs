using strange.extensions.mediation.impl;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.Database.Views
{
    /// <summary>
    /// Gives the shop the player's gold and puts a bought horse in a new stable.
    /// </summary>
    public class ItemStoreView : View
    {
        [Inject]
        public ICurrency _currency { get; set; }

        [Inject]
        public CreateNewStableSignal _createNewStableSignal { get; set; }

        /// <summary>
        /// Only creates the stable; the caller adds the horse to the save and saves it.
        /// </summary>
        public void AddHorse(BaseHorse horse)
        {
            _createNewStableSignal.Dispatch(horse);
        }
    }
}
