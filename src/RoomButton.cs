/*
 * Clicking the collider fires RoomClicked unless LockRoom has been called; UnlockRoom enables
 * clicks again.
 */
using UnityEngine;
using UnityEngine.Events;
[RequireComponent(typeof(BoxCollider2D))]


public class RoomButton : MonoBehaviour
{

    private bool locked = false;

    public UnityEvent RoomClicked;

    private void OnMouseDown()
    {
        if (locked == true) return;

            RoomClicked.Invoke();
    }

    public void LockRoom()
    {
        locked = true;
    }

    public void UnlockRoom()
    {
        locked = false;
    }



}
