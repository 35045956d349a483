/*
 * On start, takes the Inventory from an assigned object and logs whether it holds any item named
 * Chicken.
 */
using UnityEngine;
using MoreMountains.InventoryEngine;

public class W_InventoryManagement : MonoBehaviour
{
    [SerializeField] private GameObject main;

    private Inventory mainInventory;

    void Start()
    {
        // Finding Inventory gameobject
        mainInventory = main.GetComponent<Inventory>();

        // Returning here stops the chicken check from reading a missing inventory.
        if (mainInventory == null)
        {
            Debug.Log("There are not inventory main");
            return;
        }
        else
            Debug.Log("Inventory main exists");

        IsThereChicken();
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Callable from outside, but only after Start has found the inventory.
    /// </summary>
    public void IsThereChicken()
    {
        if (mainInventory.InventoryContains("Chicken").Count > 0)
        {
            Debug.Log("There is an item Chicken");
        }
        else
            Debug.Log("No chicken");
    }
}
