/*
 * Holds public sample values, including the time this component instance was created.
 */
using System;
using UnityEngine;

public class Values : MonoBehaviour
{
    public string Character = "Tinka";
    public int ComboPointCount = 200;
    public float StolenAmount = 1014.99f;
    public DateTime Today = System.DateTime.Now;
}
