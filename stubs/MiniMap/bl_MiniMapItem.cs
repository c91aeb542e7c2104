// Stand-in for the minimap asset's item (bl_MiniMapItem): the item's own object is its marker on
// the minimap.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public void HideItem()
    {
        gameObject.SetActive(false);
    }

    public void DestroyItem(bool immediate)
    {
        Destroy(gameObject);
    }
}
