/*
 * Sets the Animator's Firing and Shoot booleans to false when called.
 */
using UnityEngine;

public class StopShootAnim : MonoBehaviour
{
    [SerializeField] Animator anim;
    public void StopShoot()
    {
        anim.SetBool("Firing", false);
        anim.SetBool("Shoot", false);
    }
}
