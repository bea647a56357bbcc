/*
 * A mug fills one step per FillCup call. Once it has received AmountOfIngredients steps, it can be
 * dragged onto the microwave. CorrectOrder lets callers check that an ingredient's index is the
 * next one expected, order + 1. Dropping it within connectDistance of the microwave hides the mug,
 * plays the door sound and starts the microwave. Every drop moves the mug back to its start.
 */
using UnityEngine;

public class Mug : MonoBehaviour
{
    [SerializeField]
    private float connectDistance = 1.5f;

    [SerializeField]
    private int AmountOfIngredients = 3;

    [SerializeField]
    private Microwave microwave;

    [Header("Sprites")]
    [SerializeField]
    private SpriteRenderer rend;
    [SerializeField]
    private Sprite sprite1, sprite2, sprite3, sprite4;

    /// <summary>
    /// Count of ingredients added so far; it starts at 0 and selects the sprite.
    /// </summary>
    private int order;
    private bool complete;

    private bool dragging = false;
    private bool placed = false;
    private Vector2 offset;

    private Vector2 originalPosition;


    private void Awake()
    {
        originalPosition = transform.position;
        complete = false;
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
        // The mug ignores clicks until it is complete.
        if (complete == false) return;


        Debug.Log("MouseDown");
        dragging = true;
        offset = GetMousePos() - (Vector2)transform.position;
    }

    private void OnMouseUp()
    {
        if (complete == false) return;

        Debug.Log("MouseUp");
        if (Vector2.Distance(transform.position, microwave.transform.position) < connectDistance)
        {
            Place();
            AudioSystem.Instance.PlayAudio("4.MicrowaveDoor");
            microwave.StartMicro();
        }
        else
        {
            dragging = false;
        }

        // Runs after both branches, so a placed mug moves back hidden and a missed drop snaps back
        // visible.
        transform.position = originalPosition;

    }

    public void Place()
    {
        GetComponent<SpriteRenderer>().enabled = false;

        // placed stops Update from following the mouse; dragging itself is left true.
        placed = true;
        Debug.Log(transform.name + "is placed in microwave ");
    }

    public bool CorrectOrder(int orderIngredient)
    {
        // For example, with order at 1, only ingredient 2 is accepted.
        if (orderIngredient == order + 1) return true;
        else return false;
    }

    /// <summary>
    /// The argument is not read; each call adds one step, so checking with CorrectOrder is up to
    /// the caller.
    /// </summary>
    public void FillCup(int orderIngredient)
    {
        order++;
        // The test is equality only: with AmountOfIngredients 3, the third call completes the mug,
        // and later calls push order past 3 while complete stays true.
        if (order == AmountOfIngredients)
        {
            complete = true;
        }
        else
        {
            Debug.Log("cupped not yet filled");
        }

        RenderSprite();
    }


    private Vector2 GetMousePos()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    private void RenderSprite()
    {
        // Sprites cover orders 0 to 3, and any other order leaves the sprite unchanged; after
        // three fills, order is 3 and sprite4 shows.
        switch (order)
        {
            case 0: rend.sprite = sprite1; break;
            case 1: rend.sprite = sprite2; break;
            case 2: rend.sprite = sprite3; break;
            case 3: rend.sprite = sprite4; break;

        }
    }

}
