/*
 * After StartAnalysis is called, Update checks every frame until no objects tagged BossLimb
 * remain, then fires the next per-stage event. After firing, analysis stops and the event index
 * moves on. Each stage therefore needs its own StartAnalysis call, and each call leads to the next
 * array entry.
 */
using UnityEngine;
using UnityEngine.Playables;

public class StagesEventManager : MonoBehaviour
{
    [SerializeField] int[] numberOfObjectDis;
    private int idx;

    private bool startAnalysis;
    private int numberOfActiveObjects;

    [SerializeField] private WEvent stageArmsDestroyd;
    [SerializeField] private WEvent[] stageArmsDestroyedByStage;
    private int idxForArmsDestroyEvent = 0;

    void Start()
    {

    }


    void Update()
    {

        if (startAnalysis && idx <= numberOfObjectDis.Length)
        {
            numberOfActiveObjects = GameObject.FindGameObjectsWithTag("BossLimb").Length;
            if (numberOfActiveObjects <= 0)
            {
                Debug.Log("JALVIZA DEBUG: limbs are zero");
                startAnalysis = false;
                stageArmsDestroyedByStage[idxForArmsDestroyEvent].Occurred();
                idxForArmsDestroyEvent++;
                Debug.Log("JALVIZA DEBUG: calling next stage");
            }
        }
    }

    public void StartAnalysis()
    {
        startAnalysis = true;
    }
}
