/*
 * Moves this object each frame at speed units per second toward where the
 * CollectableDestPos-tagged object stood at Start, and stops there without overshooting.
 */
using UnityEngine;

public class W_MoveGameObjectToPosition : MonoBehaviour
{
    [SerializeField] private float speed;
    Vector3 destinationPos;

    void Start()
    {
        destinationPos = GameObject.FindGameObjectWithTag("CollectableDestPos").transform.position;
    }

    void Update()
    {
        float step = speed * Time.deltaTime;
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, destinationPos, step);
    }
}
