using UnityEngine;

/// <summary>
/// Drink ingredient; dropped near the mug in the right order it is used up, otherwise it returns.
/// </summary>
public class IngredientsKitchen : MonoBehaviour
{
    [SerializeField] private float connectDistance = 1.5f;
    /// <summary>
    /// The mug decides through CorrectOrder whether this number may be added now.
    /// </summary>
    [SerializeField] private int order;                         //get the order number to fill the cup in order
    [SerializeField] private Mug mug;
    [SerializeField] private string sound;                      //for in sound manager

    private bool dragging;
    private bool placed;
    private Vector2 offset;
    private Vector2 originalPosition;


    private void Awake()                                        //remembers the original position of the ingredient on wake
    {
        originalPosition = transform.position;
    }


    private void Update()
    {
        if (placed)                                             //the ingredients are forever placed, you cant throw them out
            return;

        if (!dragging)                                          //if it stops dragging, stop the movement
            return;

        transform.position = GetMousePos() - offset;
    }

    private void OnMouseDown()                                  
    {
        dragging = true;

        offset = GetMousePos() - (Vector2)transform.position;   //to make sure the ingredient doesnt get teleported to the corner its clicked in
    }

    private void OnMouseUp()
    {
        // Both distance and order must pass; a wrong order returns the item just like a miss.
        if (Vector2.Distance(transform.position, mug.transform.position) < connectDistance 
            && mug.CorrectOrder(order))                         //if order is correct
        {                                                       //and if you release the product close to the cup,

            Place();                                            //the product gets placed 

            AudioSystem.Instance.PlayAudio(sound);              //play sound

            // Runs after Place, so the ingredient is hidden and locked before the mug changes.
            mug.FillCup(order);                                 //and fill the cup with the color matching this order
        }
        else
            dragging = false;

        // Runs in both cases; a used ingredient is hidden, so snapping it back is not visible.
        transform.position = originalPosition;                  //if not, make it jump back to its original place
    }

    public void Place()                                          //when placed, the renderer disappears and all is good
    {                                                          
        GetComponent<SpriteRenderer>().enabled = false;
        placed = true;
    }
    private Vector2 GetMousePos()                                //to make sure you can grab the item in the right place
    {                                                            //but you release it where you need to, not where you have first grabbed it
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
