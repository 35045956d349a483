/*
 * Shows dialogue objects one at a time, advancing on each W_DialogueControl click; after the last,
 * it hides the box and raises its own OnClick.
 */
using UnityEngine;

public class W_BttnNextDialogue : MonoBehaviour
{
    [SerializeField] private GameObject[] dialogues;
    [SerializeField] private GameObject dialoguesBox;

    private int idxCurrentDialogue = 0;

    public delegate void DialogueFinished();
    /// <summary>
    /// Because the event is static, its subscribers hear the end from any instance.
    /// </summary>
    public static event DialogueFinished OnClick;

    private void OnEnable()
    {
        W_DialogueControl.OnClick += NextDialogue;
    }

    private void OnDisable()
    {
        W_DialogueControl.OnClick -= NextDialogue;
    }

    public void NextDialogue()
    {
        // While has dialogues to Show
        if (dialogues.Length > idxCurrentDialogue + 1)
        {
            // To next dialogue
            dialogues[idxCurrentDialogue].gameObject.SetActive(false);
            idxCurrentDialogue++;
            dialogues[idxCurrentDialogue].gameObject.SetActive(true);
        }
        else
        {
            Debug.Log("JALVIZA DEBUG: last dialogue");
            dialoguesBox.gameObject.SetActive(false);
            // The index is never reset, so every later click ends up here again.
            OnClick?.Invoke();
        }
    }
}
