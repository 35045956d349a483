/*
 * Holds static strings: joystick button names in the form Unity's legacy input reads, each with
 * separate PC and Mac values, and six English intro lines.
 */
using UnityEngine;

public class Lang_English : MonoBehaviour
{
    // mando
    public static string b_button_PC = "joystick 1 button 1";
    /// <summary>
    /// The same button has a different number on Mac, so a reader picks the variant for the running
    /// platform.
    /// </summary>
    public static string b_button_Mac = "joystick 1 button 17";
    // cannon control
    public static string y_button_PC = "joystick 1 button 3";
    public static string y_button_Mac = "joystick 1 button 19";

    // Intro
    public static string intro_Level_01 = "The AI-wars threatened to end civilization as we know it";
    /// <summary>
    /// The intro lines run in reading order from 01 to 06, and the one-word last line ends the
    /// fifth's sentence.
    /// </summary>
    public static string intro_Level_02 = "Desperate to avoid the inevitable, a last ditch initiative called “Cyber-Being” was activated";
    public static string intro_Level_03 = "Cyber-Being ruthlessly hunted down rogue AIs restoring order and bringing civilization back from the brink. This was called “The Purge”";
    public static string intro_Level_04 = "Humanity started an age of unprecedented prosperity, but after several decades without any motivation, humans are falling into vegetative states and dying prematurely. They are soulless.";
    public static string intro_Level_05 = "No human has the will to stand against Cyber-Being. But not everything is lost…";
    public static string intro_Level_06 = "yet.";
}
