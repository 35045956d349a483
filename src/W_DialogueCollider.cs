/*
 * Shows a dialogue when EnableDialogue is called, by activating the listed objects and the
 * dialogue set and then raising the static OnCollide event. It also listens for
 * W_BttnNextDialogue.OnClick and hides its own GameObject once a dialogue has been enabled.
 */
using UnityEngine;

public class W_DialogueCollider : MonoBehaviour
{
    /// <summary>
    /// Set to true only in EnableDialogue and never reset here, so every later button click
    /// deactivates this object.
    /// </summary>
    bool dialogueCanBeClosed;

    [SerializeField] GameObject[] objectsToEnableOnCollision;
    [SerializeField] GameObject dialogueSet;

    public delegate void DialogueOpened();
    public static event DialogueOpened OnCollide;
    private void OnEnable()
    {
        // The subscription is removed in OnDisable, so the static event stops calling this object
        // while it is inactive.
        W_BttnNextDialogue.OnClick += CloseDialogueCollider;
    }

    private void OnDisable()
    {
        W_BttnNextDialogue.OnClick -= CloseDialogueCollider;
    }
    public void EnableDialogue()
    {
        dialogueCanBeClosed = true;
        foreach (GameObject obj in objectsToEnableOnCollision)
        {
            obj.gameObject.SetActive(true);
        }
        dialogueSet.gameObject.SetActive(true);
        OnCollide.Invoke();

    }
    void CloseDialogueCollider()
    {
        if(dialogueCanBeClosed == true)
        {
            gameObject.SetActive(false);    
        }
    }
}
