using WelbeVel.Billing;

using strange.extensions.command.impl;

namespace WelbeVel.Modules.IAP.Controllers
{
    public class LoadIAPCommand : Command
    {
        public LoadIAPCommand() : base() { }

        public override void Execute()
        {
            // Additive loading keeps the current scene alive, and the IAP scene's objects get
            // their references when they instantiate.
            UnityEngine.Application.LoadLevelAdditive("IAP"); //Load IAp scene so all object are instantiated with references
        }
    }
}
