/*
 * RemoveObject fires each configured event in array order, then destroys this GameObject after a
 * 0.1 s delay.
 */
using UnityEngine;

public class W_RemoveAfterAnimation : MonoBehaviour
{
    [SerializeField] private WEvent[] eventsBeforeRemoving;
    public void RemoveObject()
    {
        if (eventsBeforeRemoving.Length > 0)
        {
            for (int i = 0; i < eventsBeforeRemoving.Length; i++)
            {
                eventsBeforeRemoving[i].Occurred();
            }
        }

        Destroy(gameObject, 0.1f);
    }
}
