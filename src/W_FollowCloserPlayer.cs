/*
 * Keeps this object facing and gliding toward a point deltaHeight above the nearest Player-tagged
 * object, at a constant speed. Update picks the player and adds the offset, then rotation and
 * movement both aim at that raised point. FollowingSpeed lets other code change the speed, which
 * applies from the next frame.
 */
using Unity.Mathematics;
using UnityEngine;

public class W_FollowCloserPlayer : MonoBehaviour
{
    [SerializeField] private float followingSpeed = 1;
    [SerializeField] private float deltaHeight = 1;
    GameObject player;

    GameObject[] players;
    Vector2 vToPlayer;
    Vector2 playerTransPos;
    Vector2 vectorWithDeltaHeight;

    void Start()
    {
        // The offset is built once here, so later edits to deltaHeight have no effect.
        vectorWithDeltaHeight = new Vector2(0, deltaHeight);
    }

    public float FollowingSpeed
    {
        get
        {
            return followingSpeed;
        }
        set
        {
            followingSpeed = value;
        }
    }

    void Update()
    {
        players = GameObject.FindGameObjectsWithTag("Player");
        // With no players found, or none within 10000 units, the last chosen player is kept;
        // distances use X and Y only.
        if (players.Length == 1) player = players[0];
        else if (players.Length > 1)
        {
            float minDistance = 10000;
            foreach (GameObject targetPlayer in players)
            {
                vToPlayer = targetPlayer.transform.position - gameObject.transform.position;
                if (vToPlayer.magnitude < minDistance)
                {
                    minDistance = vToPlayer.magnitude;
                    player = targetPlayer;
                }
            }
        }

        if (player != null)
        {
            Vector2 playerNewPos = (Vector2)player.transform.position + vectorWithDeltaHeight;
            LookAtFollowedPlayer(playerNewPos);
            FollowPlayer(playerNewPos);
        }
    }

    private void LookAtFollowedPlayer(Vector2 playerPosition)
    {
        Vector2 lookDir = playerPosition - (Vector2)gameObject.transform.position;
        float angle = math.degrees(math.atan2(lookDir.y, lookDir.x));
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    private void FollowPlayer(Vector2 playerPosition)
    {
        // MoveTowards stops exactly at the point and never overshoots it.
        transform.position = Vector2.MoveTowards(transform.position, playerPosition, followingSpeed * Time.deltaTime);
    }
}
