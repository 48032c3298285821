/*
 * Loads a scene by name additively, keeping the scenes already open loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

namespace WelbeVel.HorseBraiding.Transitions
{
    public class LoadScene : MonoBehaviour
    {

        public void SwitchScene(string levelName)
        {
            Application.LoadLevelAdditive(levelName);
        }
    }
}
