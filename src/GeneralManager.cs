using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level's manager, reached through GeneralManager.instance; holds the lives the level starts
/// with and stores the level being played, for W_RestartLevelBttn.
/// </summary>
public class GeneralManager : MonoBehaviour
{
    public static GeneralManager instance;

    public int InitialLivesCounter;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        PlayerPrefs.SetString(MyTags.CurrentPlayingScene, SceneManager.GetActiveScene().name);
    }
}
