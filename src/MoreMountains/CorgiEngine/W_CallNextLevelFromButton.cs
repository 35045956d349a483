/*
 * Sends the game to the level named in the inspector by storing it as the LevelManager's next
 * level and then moving there.
 */
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
    public class W_CallNextLevelFromButton : MonoBehaviour
    {
        /// <summary>
        /// Scene name both public methods pass to LevelManager.
        /// </summary>
        [SerializeField] string destinationLevel;

        public void GoToNextLevel()
        {
            // The target must be set before GotoNextLevel, which moves to whatever was stored.
            MMSingleton<LevelManager>.Instance.SetNextLevel(destinationLevel);
            MMSingleton<LevelManager>.Instance.GotoNextLevel();
        }

        public void GoToLevelDirectly()
        {
            MMSingleton<LevelManager>.Instance.SetNextLevel(destinationLevel);
            MMSingleton<LevelManager>.Instance.GotoNextLevel();
        }
    }
}
