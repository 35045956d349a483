/*
 * Logs a message, then deactivates this component's own GameObject when called.
 */
using UnityEngine;

public class W_DeactivateObject : MonoBehaviour
{
    public void DeactivateObject()
    {
        Debug.Log("JALVIZA DEBUG: Move - DeactivateObject");
        gameObject.SetActive(false);
    }
}
