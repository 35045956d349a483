/*
 * Shared string constants: Unity joystick button names for each face button on PC and Mac, plus
 * further string values. The mappings overlap across platforms: the A button is button 0 on both,
 * and x_button_PC equals b_button_Mac.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MyTags : MonoBehaviour
{
    public const string b_button_PC = "joystick 1 button 1";
    public const string b_button_Mac = "joystick 1 button 2";
    public const string y_button_PC = "joystick 1 button 3";
    public const string y_button_Mac = "joystick 1 button 4";
    public const string x_button_PC = "joystick 1 button 2";
    public const string x_button_Mac = "joystick 1 button 3";
    public const string a_button_PC = "joystick 1 button 0";
    public const string a_button_Mac = "joystick 1 button 0";

    public const string versionSaved = "0-0-4";
    public const string SceneSavedRecord = "SceneSavedRecord";
    public const string CurrentPlayingScene = "CurrentPlayingScene";
    public const string LastSoulGameOver = "LastSoulGameOver";
}
