/*
 * Drives a vertical menu from the Player1 axis: a push moves the selection one button up or down,
 * moves the cursor object to the matching position, and Shoot or Jump clicks the selected button.
 * The button and position arrays are parallel, read with the same index.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectedButtonController : MonoBehaviour
{
    [SerializeField] Button selectButton;
    [SerializeField] Button[] buttonsArrayInOrder;
    [SerializeField] private Transform[] selectButtonPositions;
    [SerializeField] GameObject buttonAnimated;

    private int idxButtons = 0;
    bool isSelectionMoving = false;
    private float timeToCheckJoystickAgain = 0.2f;
    float elapsedTime = 0.0f;

    bool checkJoystickEnable = false;

    UnityEngine.InputSystem.Controls.StickControl controls;

    // Start is called before the first frame update
    void Start()
    {
        SelectButton();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 dir = Vector3.zero;
        dir.z = Input.GetAxis("Player1_Vertical");


        // After each move, input is ignored for 0.2 seconds, with the timer counting only while
        // checking is off.
        if (!checkJoystickEnable)
        {
            elapsedTime += Time.deltaTime;
            if (elapsedTime > timeToCheckJoystickAgain)
            {
                checkJoystickEnable = true;
                elapsedTime = 0;
            }
        }

        if (checkJoystickEnable)
        {
            // Holding the stick does not repeat, because only an axis value of exactly zero clears
            // the moving flag.
            if (dir.z == 0 && isSelectionMoving == true)
            {
                isSelectionMoving = false;
            }


            if (isSelectionMoving)
                return;

            // A positive axis goes to a lower index, which is the upper button.
            if (dir.z > 0)
            {
                checkJoystickEnable = false;
                isSelectionMoving = true;
                MoveToUpperButton();
            }
            else if (dir.z < 0)
            {
                checkJoystickEnable = false;
                isSelectionMoving = true;
                MoveToDownButton();
            }
        }

        
        // Confirm is read every frame, even during the cooldown.
        if (Input.GetButtonDown("Player1_Shoot") || Input.GetButtonDown("Player1_Jump"))
        {
            ButtonPress();
        }
    }

    void MoveToDownButton()
    {
        // The ends do not wrap: with four buttons the index stops at 3 going down and at 0 going
        // up.
        if (idxButtons < buttonsArrayInOrder.Length - 1)
        {
            idxButtons++;
            SelectButton();
        }
    }

    void MoveToUpperButton()
    {
        if (idxButtons > 0)
        {
            idxButtons--;
            SelectButton();
        }

        Debug.Log("Moving to up button: " + idxButtons);
    }

    private void SelectButton()
    {
        buttonsArrayInOrder[idxButtons].Select();
        buttonAnimated.transform.position = selectButtonPositions[idxButtons].transform.position;
    }

    void ButtonPress()
    {
        buttonsArrayInOrder[idxButtons].onClick.Invoke();
    }
}
