/*
 * Waits two seconds after starting, then loads the named scene; the wait uses scaled time, so it
 * stops counting while the time scale is zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class _moveToLevel : MonoBehaviour
{
    [SerializeField] string levelName;
    void Start()
    {
        StartCoroutine(MoveToLevelAfter(2f));
    }

    private IEnumerator MoveToLevelAfter(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        SceneManager.LoadScene(levelName);
    }
}
