/*
 * Loads the named scene as soon as this component is enabled, or whenever LoadNextScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class W_LoadLevel : MonoBehaviour
{
    [SerializeField] private string nextScene;

    private void OnEnable()
    {
        LoadNextScene();
    }

    public void LoadNextScene()
    {
        SceneManager.LoadScene(nextScene);
    }
}
