/*
 * Reloads, through the LevelManager, the scene whose name is saved in PlayerPrefs under the
 * CurrentPlayingScene key.
 */
using UnityEngine;
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
public class W_RestartLevelBttn : MonoBehaviour
{
    public void RestartLastLevel() {
        MMSingleton<LevelManager>.Instance.GotoLevel(PlayerPrefs.GetString(MyTags.CurrentPlayingScene),true,true);
    }
}
}
