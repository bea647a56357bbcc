/*
 * A draggable plate that snaps into one slot, with the slot's occupied flag shared through
 * LpManager. Dropping it within connectDistance of the free slot places it there and marks the
 * slot occupied. A plate in the slot can be dragged back to its starting point to free the slot;
 * otherwise it snaps back into the slot. Other drops send it to its start, and each successful
 * snap fires placedEvent.
 */
using UnityEngine;
using UnityEngine.Events;

public class LpPlate : MonoBehaviour
{
    [Header("Components")]
    [SerializeField]
    private LpManager lpm;

    [SerializeField]
    private float connectDistance = 1.5f;

    [Header("stats")]
    [SerializeField]
    private Sprite neutralSprite, draggingSprite, placedSprite;

    [SerializeField]
    private Transform itemSlot;

    [SerializeField]
    private bool placedOnLp = false;

    /// <summary>
    /// Serialized, but Awake overwrites it with the start position, so inspector values are
    /// replaced; it holds the same point as originalPosition.
    /// </summary>
    [SerializeField]
    private Vector3 OriginalPoint;

    [Header("Events")]
    public UnityEvent placedEvent;

    private bool dragging = false;
    private bool placed = false;
    private Vector2 offset;

    private Vector2 originalPosition;

    private void Awake()
    {
        OriginalPoint = transform.position;
        Debug.Log(OriginalPoint);
        originalPosition = transform.position;
    }

    private void Update()
    {
        if (placed) return;

        if (!dragging) return;

        // Follow the mouse.
        transform.position = GetMousePos() - offset;

    }

    private void OnMouseDown()
    {
        // A plate put back at its start can't be picked up again; a plate in the slot can still be
        // lifted.
        if (placed == true && placedOnLp == false) return;

        // Clearing placed lets Update follow the mouse again.
        placed = false;
        Debug.Log("MouseDown");
        dragging = true;
        offset = GetMousePos() - (Vector2)transform.position;
    }

    private void OnMouseUp()
    {
        Debug.Log("MouseUp");

        // Free slot: a drop near itemSlot takes it.
        if (lpm.GetLpOccupied() == false)
        {
            if (Vector2.Distance(transform.position, itemSlot.position) < connectDistance)
            {
                // dragging stays true here; placed being true is what stops Update from moving the
                // plate.
                transform.position = itemSlot.position;
                placed = true;
                placedOnLp = true;
                Placed(transform.name);
            }
            else
            {
                dragging = false;
                transform.position = originalPosition;
            }
        }
        else if (lpm.GetLpOccupied() == true && placedOnLp == true)
        {
            if (Vector2.Distance(transform.position, OriginalPoint) < connectDistance)
            {
                Debug.Log(OriginalPoint + " 2");

                transform.position = OriginalPoint;
                placed = true;
                placedOnLp = false;
                // placedOnLp is already false, so Placed does not claim the slot; the next line
                // frees it.
                Placed(transform.name);
                lpm.SetLpOccupied(false);
            }
            else
            {
                Debug.Log("Terug naar lpSpeler");
                dragging = false;
                transform.position = itemSlot.transform.position;
            }
        }
            else
        {
            dragging = false;
            transform.position = originalPosition;

        }
    }

    public void Placed(string itemName)
    {
        placedEvent.Invoke();
        if(placedOnLp == true)            {
            // Only a placement into the slot claims it, which turns off the free-slot rule for
            // every plate sharing this LpManager.
            lpm.SetLpOccupied(true);
        }
    }

    private Vector2 GetMousePos()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
