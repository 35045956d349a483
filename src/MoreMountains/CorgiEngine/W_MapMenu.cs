/*
 * Loads the map menu scene named in the inspector through the LevelManager when CallMapMenuLevel
 * is invoked.
 */
using UnityEngine;
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
public class W_MapMenu : MonoBehaviour
{
    [SerializeField] string mapMenuSelector = "3_LevelMenu";

    public void CallMapMenuLevel() {
        MMSingleton<LevelManager>.Instance.GotoLevel(mapMenuSelector,true,true);
    }

}
}
