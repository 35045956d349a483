/*
 * Shows a message object while the player stands in this trigger without the RayshieldNanoKey
 * item, and hides it when the player leaves. The inventory is looked up by tag on every entry
 * rather than kept from an earlier one.
 */
using UnityEngine;
using MoreMountains.InventoryEngine;

public class RayshieldMessage : MonoBehaviour
{
    [SerializeField] GameObject rayshieldMessage;
    private Inventory mainInventory;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Getting mainInventory
        mainInventory = GameObject.FindGameObjectWithTag("MainInventory").GetComponent<Inventory>();

        // With no Inventory found, the trigger logs an error and shows nothing, whatever entered.
        if (mainInventory == null)
        {
            Debug.LogError("JALVIZA ERR: MainInventory tag hast not being assigned to an Inventory");
            return;
        }


        // A count of zero means the key is absent, so a player already holding it never sees the
        // message.
        if (collision.gameObject.tag == "Player" && mainInventory.InventoryContains("RayshieldNanoKey").Count == 0)
        {
            Debug.Log("Entering to check inventary");
            if (rayshieldMessage == null)
            {
                Debug.LogError("JALVIZA ERR: You have to set the Rayshield Message on the RayshieldOpenningZone. Currently there isn't any message to present");
                return;
            }

            // Present the information
            rayshieldMessage.gameObject.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {

        // Leaving hides the message without checking the inventory, so a key picked up inside the
        // zone still clears it.
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("Entering to check inventary");
            if (rayshieldMessage == null)
            {
                Debug.LogError("JALVIZA ERR: You have to set the Rayshield Message on the RayshieldOpenningZone. Currently there isn't any message to present");
                return;
            }

            // Hide the information
            rayshieldMessage.gameObject.SetActive(false);
        }
    }
}
