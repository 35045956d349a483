/*
 * Shows time elapsed since Start as mm:ss in a Text on the same object. When EndOfLevelAchieved is
 * called, it keeps the best time per scene in PlayerPrefs. Update rewrites the text only when the
 * whole-second value changes, and counts those changes in totalOfSeconds, which is what records
 * compare.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace MoreMountains.CorgiEngine
{
public class W_TimerHud : MonoBehaviour
{
    Text timerTxt;
    float seconds, minutes;
    float previousSeconds;
    
    int totalOfSeconds;
    float initTimer;
    /// <summary>
    /// Seconds counted so far, exposed as a float.
    /// </summary>
    public float TotalOfSeconds {
        get{return totalOfSeconds;}
    }


    void Start()
    {
        timerTxt = GetComponent<Text>();
        ResetTimer();
    }

    
    void ResetTimer() {
        seconds = 0;
        minutes = 0;
        totalOfSeconds = 0;
        previousSeconds = 0;
        initTimer = Time.time;
    }

    void Update()
    {
        // Example: 125.7 s elapsed gives minutes 2 and seconds 5, shown as 02:05.
        minutes = (int)((Time.time - initTimer)/60);
        seconds = (int)((Time.time - initTimer)%60);
        if(previousSeconds != seconds){
            timerTxt.text = minutes.ToString("00") + ":" + seconds.ToString("00");
            previousSeconds = seconds;
            // Counts changes of the shown second rather than reading the elapsed time.
            totalOfSeconds += 1;
        }
    }

    public void EndOfLevelAchieved() { 
        // checa pelo ultimo record 
        string currentSceneName = SceneManager.GetActiveScene().name;

        // a primeira vez que joga armazena o record 
        if (!PlayerPrefs.HasKey(currentSceneName))
        {
            PlayerPrefs.SetInt(currentSceneName, totalOfSeconds);
            PlayerPrefs.SetString(currentSceneName + MyTags.SceneSavedRecord, timerTxt.text);
            
        }
        else
        {
            int savedRecord = PlayerPrefs.GetInt(currentSceneName);
            // quando for melhor atualiza o record 
            if (totalOfSeconds < savedRecord)
            {
                PlayerPrefs.SetInt(currentSceneName, totalOfSeconds);
                PlayerPrefs.SetString(currentSceneName + MyTags.SceneSavedRecord, timerTxt.text);
            }
        }
    }
}
}
