using MoreMountains.CorgiEngine;
using UnityEngine;
using MoreMountains.Tools;
using UnityEngine.SceneManagement;

namespace MoreMountains.CorgiEngine
{
    public class W_LevelSelector : MonoBehaviour
    {
        
        /// <summary>
        /// Starts false, so GoToLevel does nothing until EnableSelector is called, as
        /// W_MenuButtonController does for unlocked levels.
        /// </summary>
        bool selectorEnabled;

		/// the exact name of the target level
		[Tooltip("the exact name of the target level")] 
		public string LevelName;

		/// <summary>
		/// Loads the level associated to this level selector
		/// </summary>
		public virtual void GoToLevel()
        {
            Debug.Log("JALVIZA DEBUG: selector" );
            if(!selectorEnabled) return;
			MMSingleton<LevelManager>.Instance.GotoLevel(LevelName,true,true);
		}

		/// <summary>
		/// Restarts the current level
		/// </summary>
		public virtual void RestartLevel()
		{
			
			// Reloads the active scene by its name.
			MMSingleton<LevelManager>.Instance.GotoLevel(SceneManager.GetActiveScene().name,true,true);	
		}

        public void DisableSelector()
        {
            selectorEnabled = false;
        }

        public void EnableSelector()
        {
            selectorEnabled = true;
        }
    }
}
