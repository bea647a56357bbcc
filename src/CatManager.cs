using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Draggable cat; dropped near the slot it snuggles with the person for a random time, then
/// returns.
/// </summary>
public class CatManager : MonoBehaviour
{
    [SerializeField] private float connectDistance = 1.5f;


    [Header("Sprites")]
    [SerializeField] private Sprite cat1Sprite;
    [SerializeField] private Sprite cat2Sprite;
    [SerializeField] private Sprite catDraggingSprite;
    [SerializeField] private Sprite catSnugglingSprite;
    [SerializeField] private SpriteRenderer catRenderer;
    [SerializeField] private Sprite sadPersonSprite;
    [SerializeField] private SpriteRenderer SadPersonRenderer;

    [Header("Stats")]
    [SerializeField] private Transform itemSlot;
    [SerializeField] private float TimerMaxRange;     //Hoe lang verschillende dingen actief zijn
    [SerializeField] private float TimerMinRange;      //Minimum range van de timer
    private float timerMax;                                 //De maximale timer
    private float Timer;                                     //de berekende timer zelf

    [Header("Event")]
    [SerializeField] private bool catTaskCompleted;       //Currently not used but for future
    public UnityEvent HappyCatEvent; 
    public UnityEvent neutralCatEvent;




    private bool dragging;
    private bool placed;

    private Vector2 offset;
    private Vector2 originalPosition;

    private void Awake()
    {
        // Random.Range on floats includes both ends; a fresh duration is rolled after each return.
        timerMax = Random.Range(TimerMinRange, TimerMaxRange);
        originalPosition = transform.position;
    }


    private void Update()
    {
        //if item is placed in ItemSlot, start a timer before moving back
        if (placed)
        {
            //when timer has reached max, relocate back to original position
            if (Timer >= timerMax)
            {
                // Reset runs once the timer reaches its limit, putting back the sprites and
                // stopping the purring.
                placed = false;
                dragging = false;
                transform.position = originalPosition;

                catRenderer.sprite = cat1Sprite;
                SadPersonRenderer.sprite = sadPersonSprite;

                timerMax = Random.Range(TimerMinRange, TimerMaxRange);
                Timer = 0;

                neutralCatEvent.Invoke();
                
                AudioSystem.Instance.StopAudio("1.CatPurring");
                AudioSystem.Instance.PlayAudio("1.CatMiauw");
            }

            //if not, continue timer
            else
            {
                Timer += Time.deltaTime;
            }
        }



        // While placed, the cat does not follow the mouse.
        if (placed)
            return;

        if (!dragging)
            return;

        transform.position = GetMousePos() - offset;
    }


    private void OnMouseDown()
    {
        //if not placed, do everything as to knock it loose
        if (!placed)
        {
            Debug.Log("MouseDown");
            dragging = true;


            // Grab offset keeps the point clicked under the cursor rather than snapping the cat's
            // centre to it.
            offset = GetMousePos() - (Vector2)transform.position;

            catRenderer.sprite = catDraggingSprite;
            SadPersonRenderer.sprite = sadPersonSprite;
        }
    }

    private void OnMouseUp()
    {
        Debug.Log("MouseUp");
        // A click on the cat while it is placed leaves it as it is.
        if (placed)
            return;
        // Distance is measured from where the cat was let go, not from the cursor.
        if (Vector2.Distance(transform.position, itemSlot.position) < connectDistance)
        {
            transform.position = itemSlot.position;
            Placed(transform.name);
            placed = true;
            // The cat sprite is hidden because the snuggling sprite on the person shows it
            // instead.
            catRenderer.sprite = null;
            SadPersonRenderer.sprite = catSnugglingSprite;
            
            AudioSystem.Instance.PlayAudio("1.CatPurring");
        }
        else
        {
            dragging = false;
            transform.position = originalPosition;

            catRenderer.sprite = cat1Sprite;
        }
    }



    public void Placed(string itemName)
    {
        HappyCatEvent.Invoke();
    }


    private Vector2 GetMousePos()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
