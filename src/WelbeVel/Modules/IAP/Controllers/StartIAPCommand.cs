/*
 * IAP start command whose Execute has an empty body, so running it does nothing.
 */
using WelbeVel.Billing;

using strange.extensions.command.impl;

namespace WelbeVel.Modules.IAP.Controllers
{
    public class StartIAPCommand : Command
    {
        public StartIAPCommand() : base() {}

        public override void Execute()
        {
        }
    }
}
