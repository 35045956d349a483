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
        // Calls listeners in registration order; one registered twice is called twice.
        for(int x = 0; x < elisteners.Count; x++)
        {
            elisteners[x].OnEventOccurs();
        }
    }


}
