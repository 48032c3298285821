/*
 * Raises OnQuitGame on each frame in which the Escape key is released; with no subscriber, the
 * press is ignored.
 */
using System;
using UnityEngine;

namespace WelbeVel.Modules.Main.Views
{ 
    public class QuitGameView : strange.extensions.mediation.impl.View
    {
        public event Action OnQuitGame;

        void Update()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                onQuitGame();
            }
        }

        private void onQuitGame()
        {
            if (OnQuitGame != null)
            {
                OnQuitGame();
            }
        }
    }
}
