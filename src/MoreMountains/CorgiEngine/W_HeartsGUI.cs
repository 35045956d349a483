/*
 * Hearts display that, on initialization, sets the GameManager's current and maximum lives to the
 * GeneralManager's starting count before drawing.
 */
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
    public class W_HeartsGUI : HeartsGUI
    {
        /// <summary>
        /// Overrides the base setup. Lives are assigned first so DrawHearts shows the new values.
        /// </summary>
        protected override void Initialization()
        {
            // a vida é atualizada 
            MMPersistentSingleton<GameManager>.Instance.CurrentLives = GeneralManager.instance.InitialLivesCounter;
            MMPersistentSingleton<GameManager>.Instance.MaximumLives = GeneralManager.instance.InitialLivesCounter;
            Debug.Log("JALVIZA DEBUG UPDATING LIFE intializing lives: " + MMPersistentSingleton<GameManager>.Instance.CurrentLives.ToString());
            DrawHearts();
            
        }
    }
}
