/*
 * A second mug stays hidden and ignores clicks until SetMugMMReadyEventFunction marks it ready. It
 * then shows and can be dragged to endPointAtPatato. Dropping it close enough fires mugIsPlaced
 * and clears ready, which hides it again. Other drops return it to its start.
 */
using UnityEngine;
using UnityEngine.Events;

public class MugMainRoom : MonoBehaviour
{
    [SerializeField]
    private float connectDistance = 1.5f;
    [SerializeField]
    Transform endPointAtPatato;

    public UnityEvent mugIsPlaced;

    private bool ready = false;
    private bool dragging = false;
    private bool placed = false;
    private Vector2 offset;

    private Vector2 originalPosition;


    private void Awake()
    {
        originalPosition = transform.position;
        SetMugMMOnOff(false);
    }

    private void Update()
    {

        // Reapplied every frame, so visibility and the placed lock always follow ready; the hiding
        // in Place lasts only because ready is cleared.
        SetMugMMOnOff(ready);

        if (placed) return;

        if (!dragging) return;

        // Follow the mouse.
        transform.position = GetMousePos() - offset;

    }

    private void OnMouseDown()
    {
        if (ready == false) return;


        Debug.Log("MouseDown");
        dragging = true;
        offset = GetMousePos() - (Vector2)transform.position;
    }

    private void OnMouseUp()
    {
        if (ready == false) return;

        Debug.Log("MouseUp");
        if (Vector2.Distance(transform.position, endPointAtPatato.transform.position) < connectDistance)
        {
            Place();
        }
        else
        {
            dragging = false;
        }

        // Every drop resets the position, whether or not the mug was placed.
        transform.position = originalPosition;

    }

    public void Place()
    {
        mugIsPlaced.Invoke();
        GetComponent<SpriteRenderer>().enabled = false;
        ready = false;
        Debug.Log(transform.name + "is placed with potato");
    }

    public void SetMugMMOnOff(bool isOn)
    {
        GetComponent<SpriteRenderer>().enabled = isOn;
        // placed is the inverse of visibility, so a hidden mug never follows the mouse.
        placed = !isOn;

    }
    public void SetMugMMReadyEventFunction()
    {
        ready = true;
    }

    private Vector2 GetMousePos()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

}
