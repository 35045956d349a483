/*
 * Plays the audio source at an index unless it is already playing, so calls don't restart it.
 */
using UnityEngine;

public class W_PlaySound : MonoBehaviour
{
    [SerializeField] private AudioSource[] audioSources;

    public void PlaySoundIdx(int idx)
    {
        Debug.Log("JALVIZA: CALLING AUDIO SOURCE");
        if (!audioSources[idx].isPlaying)
        {
            audioSources[idx].Play();
        }
    }
}
