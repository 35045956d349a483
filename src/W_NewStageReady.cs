/*
 * Fires the configured event each time this component is enabled, or when the method is called
 * directly.
 */
using UnityEngine;

public class W_NewStageReady : MonoBehaviour
{
    [SerializeField]
    WEvent newStageReady;

    void OnEnable()
    {
        NewStageReadyForCharacter();
    }

    public void NewStageReadyForCharacter()
    {
        newStageReady.Occurred();
    }
}
