/*
 * Holds two string constants for shared use; the component has no behaviour.
 */
using UnityEngine;

public class DialoguesContent : MonoBehaviour
{
    public const string _Scene1D1P1 = "Scene1D1P1";
    public const string _Scene1D1P2 = "Scene1D1P2";

}
