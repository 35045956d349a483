/*
 * Loads the scene named by the argument, replacing the scenes currently loaded.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneButton : MonoBehaviour
{
    public void LoadScene(String scenename)
    {
        SceneManager.LoadScene(scenename);
    }
}
