/*
 * Each frame turns this object toward the nearest object with a configured tag and moves it there
 * at a growing speed. Update picks the target, LookAtFollowedTarget rotates about Z so the local X
 * axis faces it, and MoveTowards steps toward it.
 */
using Unity.Mathematics;
using UnityEngine;

public class W_FollowCloserCBTrooper : MonoBehaviour
{
    [SerializeField] private string targetTagToFollow;
    [SerializeField] private float speed;
    [SerializeField] private float currentSpeed = 0;
    [SerializeField] private float acceleration;

    GameObject nextTarget;

    GameObject[] targets;

    void Update()
    {
        targets = GameObject.FindGameObjectsWithTag(targetTagToFollow);
        // When no tagged object exists, or none lies within 1000 units, the previous target is
        // kept; distances use X and Y only.
        if (targets.Length == 1) nextTarget = targets[0];
        else if (targets.Length > 1)
        {
            float minDistance = 1000;
            foreach (GameObject target in targets)
            {
                Vector2 vToTarget = target.transform.position - gameObject.transform.position;
                if (vToTarget.magnitude < minDistance)
                {
                    minDistance = vToTarget.magnitude;
                    nextTarget = target;
                }
            }
        }

        if (nextTarget != null)
        {
            LookAtFollowedTarget();
            if (currentSpeed < speed)
            {
                // Speed rises by at most 1 per frame; acceleration 2 at 0.02 s adds 0.04. The last
                // step can take it slightly past speed.
                currentSpeed += math.min(acceleration * Time.deltaTime, 1);
            }
            transform.position = Vector2.MoveTowards(transform.position, nextTarget.transform.position, currentSpeed * Time.deltaTime);
        }
    }

    private void LookAtFollowedTarget()
    {
        Vector2 lookDir = nextTarget.transform.position - gameObject.transform.position;
        float angle = math.degrees(math.atan2(lookDir.y, lookDir.x));
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    private void FollowTarget()
    {

    }

}
