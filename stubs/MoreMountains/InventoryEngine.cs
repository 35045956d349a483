// Small working replacement for the Inventory Engine asset's Inventory, which the scripts ask for
// the items it holds.
using System.Collections.Generic;
using UnityEngine;

namespace MoreMountains.InventoryEngine
{
    public class Inventory : MonoBehaviour
    {
        /// <summary>The ID of the item in each slot.</summary>
        public string[] ItemIDs = new string[0];

        /// <summary>The indexes of the slots that hold an item with that ID.</summary>
        public List<int> InventoryContains(string searchedItemID)
        {
            var found = new List<int>();
            for (int i = 0; i < ItemIDs.Length; i++)
                if (ItemIDs[i] == searchedItemID) found.Add(i);
            return found;
        }
    }
}
