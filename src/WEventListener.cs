/*
 * Registers with its WEvent while enabled and invokes the inspector-set response each time that
 * event occurs.
 */
using UnityEngine;
using UnityEngine.Events;

public class WEventListener : MonoBehaviour
{
    public WEvent gEvent;
    public UnityEvent response;

    void OnEnable()
    {
        gEvent.Register(this);
    }

    void OnDisable()
    {
        gEvent.Unregister(this);
    }

    public void OnEventOccurs()
    {
        response.Invoke();
    }
}
