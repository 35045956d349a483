/*
 * An empty component with no members; it adds no behaviour itself.
 */
using UnityEngine;

public class W_CollectableReady : MonoBehaviour
{
}
