/*
 * Loads the next scene when Escape or the Cancel button is pressed, checked every frame;
 * LoadNextScene can also be called directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class W_SkipIntroManager : MonoBehaviour
{
    [SerializeField] private string nextScene;

    void Update()
    {
        // Detect press key
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Cancel"))
        {
            Debug.Log("Escape detected");
            LoadNextScene();
        }
    }

    public void LoadNextScene()
    {
        SceneManager.LoadScene(nextScene);
    }
}
