/*
 * Fills a list with four items in Start, logs them in insertion order, then replaces the list with
 * a copy ordered by startPos and logs it again.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SortedItems : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        items.Add(new ITEM() { itemName = "ITEM64", itemType = "ITEMTYPE4", startPos = 4 });
        items.Add(new ITEM() { itemName = "ITEM75", itemType = "ITEMTYPE1", startPos = 2 });
        items.Add(new ITEM() { itemName = "ITEM05", itemType = "ITEMTYPE1", startPos = 5 });
        items.Add(new ITEM() { itemName = "ITEM01", itemType = "ITEMTYPE1", startPos = 1 });
        LogItems("Unsorted");

        // OrderBy builds a new list ordered by startPos ascending, so 4, 2, 5, 1 become 1, 2, 4, 5
        // and the items log as ITEM01, ITEM75, ITEM64, ITEM05.
        items = items.OrderBy(w => w.startPos).ToList();

        LogItems("Sorted");
    }

    void LogItems(string title)
    {
        Debug.Log(title);
        for (int i = 0; i < items.Count; i++)
        {
            Debug.Log(items[i].startPos + " " + items[i].itemName + " " + items[i].itemType);
        }

    }
    public List<ITEM> items = new List<ITEM>();
}
