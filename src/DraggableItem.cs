using UnityEngine;

/// <summary>
/// Generic draggable item that snaps to its slot once dropped close enough and then stays there.
/// </summary>
public class DraggableItem : MonoBehaviour
{
        [SerializeField] private float connectDistance = 1.5f;                        //min distance to drop

        [SerializeField]private DraggableItemSlot itemSlot;                    

        private bool dragging;
        private bool placed;
    
        private Vector2 offset;
        private Vector2 originalPosition;

        private void Awake()
        {
            originalPosition = transform.position;
        }


    private void Update()
    {
        // Once placed, the item no longer moves or follows the mouse.
        if (placed)
            return;                                                    //if you've placed it, lose it!

        if (!dragging)                                                  // if not dragging, return only button down moves
            return;

        // Follows the mouse while dragging, keeping the offset from the grab point.
        transform.position = GetMousePos() - offset;
    }


    private void OnMouseDown()                                          
    {
        Debug.Log("MouseDown");
        dragging = true;
       

        offset = GetMousePos() - (Vector2)transform.position;           //check where you snap, if your grab in different corners
                                                                        //it still drags it from where you've first clicked
    }

    private void OnMouseUp()
    {
        Debug.Log("MouseUp");
        //set the item to the itemslot and its been placed
       if(Vector2.Distance(transform.position, itemSlot.transform.position) < connectDistance)
        {
            transform.position = itemSlot.transform.position;
            itemSlot.Placed(transform.name);
            placed = true;
        }

        //if you are not releasing the cup within the itemslot, you will make the item go back to its original place
        else
        {
            dragging = false;
            transform.position = originalPosition;
        }
    }



    /// <summary>
    /// Only logs; the name passed in appears at the end of the message.
    /// </summary>
    public void Placed(string itemName)
    {
        Debug.Log(transform.name + "is filled by " + itemName);
    }


    /// <summary>
    /// Fetches the location of your mouse in world space
    /// </summary>
    /// <returns> Position of mouse in world space </returns>

    private Vector2 GetMousePos()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
