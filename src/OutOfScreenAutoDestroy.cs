/*
 * Destroys its GameObject once no camera renders it any more.
 */
using UnityEngine;

public class OutOfScreenAutoDestroy : MonoBehaviour
{
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
