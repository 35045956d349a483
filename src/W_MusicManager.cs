/*
 * Plays one song at a time from a list of audio sources; a request for the current song or an
 * index past the end does nothing.
 */
using UnityEngine;

public class W_MusicManager : MonoBehaviour
{
    [SerializeField] private AudioSource[] audioSources;
    [SerializeField] private int idxOfStartingSong;

    /// <summary>
    /// 100 stands for no song yet and fails the stop's bounds check unless there are more than 100
    /// sources.
    /// </summary>
    private int idxCurrentSongPlaying = 100;

    void Start()
    {
        PlayMusic(idxOfStartingSong);
    }

    public void PlayMusic(int idx)
    {
        if (audioSources.Length != 0 && idx < audioSources.Length && idx != idxCurrentSongPlaying)
        {
            // The index changes last, so the stop still targets the previous song.
            audioSources[idx].Play();
            StopPlayingCurrentSong();
            idxCurrentSongPlaying = idx; // the last to modify
        }
    }

    private void StopPlayingCurrentSong()
    {
        if (idxCurrentSongPlaying < audioSources.Length && audioSources[idxCurrentSongPlaying].isPlaying)
        {
            audioSources[idxCurrentSongPlaying].Stop();
        }
    }
}
