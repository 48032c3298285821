/*
 * Main-module start command whose Execute has an empty body, so running it does nothing.
 */
using UnityEngine;

using strange.extensions.command.impl;

namespace WelbeVel.Modules.Main.Controllers
{ 
    public class StartMainCommand : Command
    {
        public StartMainCommand() : base() { }

        public override void Execute()
        {
            
        }
    }
}
