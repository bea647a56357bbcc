/*
 * A drop target for DraggableItem, which calls Placed on a successful drop. Placed only logs.
 */
using UnityEngine;

public class DraggableItemSlot : MonoBehaviour
{
    public void Placed(string itemName)
    {
        Debug.Log(transform.name + "is filled by " + itemName);
    }

}
