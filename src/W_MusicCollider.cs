/*
 * When an object tagged Player enters this trigger, asks the music manager to play the song at the
 * set index.
 */
using UnityEngine;

public class W_MusicCollider : MonoBehaviour
{
    [SerializeField] private W_MusicManager musicManager;
    [SerializeField] private int idxOfSongToPlay;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            musicManager.PlayMusic(idxOfSongToPlay);
        }
    }
}
