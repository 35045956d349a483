using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "New Event", menuName = "Game Event", order = 52)]
public class WEvent : ScriptableObject
{
    private List<WEventListener> elisteners =  new List<WEventListener>();

    public void Register(WEventListener listener)
    {
        elisteners.Add(listener);
    }

    public void Unregister(WEventListener listener)
    {
        elisteners.Remove(listener);
    }

    public void Occurred()
    {
        // Calls the listeners registered when it occurs, in registration order; one registered
        // twice is called twice. A copy is walked, so a listener that unregisters skips no other.
        List<WEventListener> listeners = new List<WEventListener>(elisteners);
        for(int x = 0; x < listeners.Count; x++)
        {
            listeners[x].OnEventOccurs();
        }
    }


}
