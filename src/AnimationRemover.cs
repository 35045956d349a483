/*
 * Destroys the GameObject this component is attached to when DestroyGameObject is called.
 */
using UnityEngine;

public class AnimationRemover : MonoBehaviour
{

    public void DestroyGameObject()
    {
        Destroy(gameObject);
    }
}
