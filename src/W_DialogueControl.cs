/*
 * Starts a timed deploy window whenever W_DialogueCollider raises OnCollide. It turns input
 * callbacks into its own static OnClick event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using static UnityEngine.EventSystems.EventTrigger;

public class W_DialogueControl : MonoBehaviour
{
    bool dialogueRequested;
    [SerializeField] float deployWaitTime = 1;
    W_InputActions inputActions;

    public delegate void NextDialogueFromKeyOrGamepad();
    public static event NextDialogueFromKeyOrGamepad OnClick;

    private void OnEnable()
    {
        W_DialogueCollider.OnCollide += StartDeployingDialogue;
    }

    private void OnDisable()
    {
        W_DialogueCollider.OnCollide -= StartDeployingDialogue;
    }

    void StartDeployingDialogue()
    {
        dialogueRequested = true;
        // Each collision starts its own coroutine, and each one clears the flag after its own
        // wait. With a wait of 1, collisions at 0 s and 0.5 s clear it at 1 s and again at 1.5 s.
        StartCoroutine(DeployAndWait(deployWaitTime));
    }

    public void NextDialogue(InputAction.CallbackContext context)
    {
        Debug.Log("WULUM DEBUG: context called");
        // Input callbacks also fire for the started and canceled phases. Only the performed phase
        // raises OnClick, so one press advances the dialogue once.
        if (context.performed)
        {
            Debug.Log("WULUM DEBUG: Next dialogue called");
            OnClick?.Invoke();
        }
    }
    public void EndDeployingDialogue()
    {
        
    }
        IEnumerator DeployAndWait(float waitTime)
        {

            // WaitForSeconds counts scaled game time, so a time scale of zero stalls the wait.
            yield return new WaitForSeconds(waitTime);
            dialogueRequested = false;
        }
    }
