using UnityEngine;

/// <summary>
/// The level's manager, reached through GeneralManager.instance; holds the lives the level starts
/// with.
/// </summary>
public class GeneralManager : MonoBehaviour
{
    public static GeneralManager instance;

    public int InitialLivesCounter;

    void Awake()
    {
        instance = this;
    }
}
