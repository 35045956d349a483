/*
 * Plays a list of Timeline cut scenes one at a time and raises a matching event when each one
 * stops playing. PlayNextCutScene enables the paired character and starts the timeline at the
 * shared index. Update then watches that timeline and, once it leaves the Playing state, fires its
 * event and moves the index on. The three arrays are matched by position.
 */
using UnityEngine;
using UnityEngine.Playables;

public class CutScenesManager : MonoBehaviour
{
    public WEvent[] cutScenesFinishedEvents;
    public PlayableDirector[] timelines;
    [SerializeField]
    GameObject[] charactersToEnable;
    int idxCS;
    bool cutSceneFinished;


    void Start()
    {

        if (cutScenesFinishedEvents.Length != timelines.Length || timelines.Length != charactersToEnable.Length)
        {

            Debug.LogError("JALVIZA Error: The size of Timelines and the Events of finishing scenes are different");
        }

    }
    void Update()
    {
        // cutSceneFinished starts false, so timeline 0 is already checked from the first frame,
        // before any PlayNextCutScene call.
        if (!cutSceneFinished)
        {
            if (timelines[idxCS].state != PlayState.Playing)
            {
                Debug.Log("Jalviza: Scene has finished with idx: " + idxCS);
                cutSceneFinished = true;
                cutScenesFinishedEvents[idxCS].Occurred();
                idxCS++;
            }
        }
    }

    public void PlayNextCutScene()
    {
        Debug.Log("JALVIZA DEBUG: play next cucscene");
        if (idxCS < timelines.Length)
        {
            cutSceneFinished = false;
            charactersToEnable[idxCS].SetActive(true);
            timelines[idxCS].Play();
        }
    }
}
