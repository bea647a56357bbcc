/*
 * A draggable record follows the mouse and, on release, goes onto a record player, goes back to
 * its shelf spot, or snaps back to where it last rested. returnPosition tracks where it rests: it
 * equals originalPosition while on the shelf and the player's location once placed. Placing or
 * removing the record hands its ID and music name to the LPPlayer. While the player is powered,
 * the record cannot be lifted off it or dropped onto it.
 */
using UnityEngine;


[RequireComponent(typeof(CircleCollider2D))]
public class LP : MonoBehaviour
{
    [Header("Components")]
    [SerializeField]
    private LPPlayer lpPlayer;
    [SerializeField]
    private Transform lpPlayerLocation;
    [SerializeField]
    private string musicName;
    [SerializeField]
    private int lpID;

    [Header("stats")]
    [SerializeField]
    private float connectDistance = 1.5f;

    [Header("Events")]
    private bool dragging = false;
    private Vector2 offset;

    /// <summary>
    /// Captured once in Awake; the shelf position serves both as a drop target and as the marker
    /// that the record is not on the player.
    /// </summary>
    private Vector2 originalPosition;
    /// <summary>
    /// Where ReturnLP sends the record; only PlaceLPOnPlayer and PlaceLPOnOriginalPosition change
    /// it.
    /// </summary>
    private Vector2 returnPosition;


    private void Awake()
    {
        originalPosition = transform.position;
        returnPosition = originalPosition;
    }

    private void Update()
    {
        if (!dragging) return;

        // Follow the mouse.
        transform.position = GetMousePos() - offset;
    }

    private void OnMouseDown()
    {

        //kijk of er al een plaat is geplaatst op de speaker, zoja stop de method
        if (returnPosition != originalPosition && lpPlayer.PlayerIsPowered() == true) { return; }

        dragging = true;
        // The offset keeps the grab point under the cursor, so the record's centre does not jump
        // to the mouse.
        offset = GetMousePos() - (Vector2)transform.position;

        if (returnPosition != originalPosition && lpPlayer.PlayerIsPowered() == false)
        {
            // A record on the player has its sprite hidden, so the sprite is shown again when it
            // is lifted off an unpowered player.
            GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    private void OnMouseUp()
    {

        // Only a record resting on the shelf can go onto the player, and only when it is dropped
        // within connectDistance of the player location.
        if (returnPosition == originalPosition && Vector2.Distance(transform.position, lpPlayerLocation.transform.position) < connectDistance)
        {
            Debug.Log("hangt aan muur en wilt naar plaat ");
            if (lpPlayer.PlayerIsOccupied() == true)
            {
                ReturnLP();
                return;
            }

            if(lpPlayer.PlayerIsPowered() == true)
            {
                ReturnLP();
                return;
            }

            PlaceLPOnPlayer();
            return;
            //dan kan plaat worden geplaatst , zitten op dezelfde plek, speler is niet bezet en speler staat uit
        }

        // A record lifted off an unpowered player goes back to the shelf when dropped within
        // connectDistance of originalPosition; any other drop falls through to ReturnLP.
        if(returnPosition != originalPosition && lpPlayer.PlayerIsPowered() == false &&  Vector2.Distance(transform.position, originalPosition) < connectDistance)
        {
            PlaceLPOnOriginalPosition();
            return;
        }
        Debug.Log("Last else of mouseUp");
        ReturnLP();
    }

    public void ReturnLP()
    {
        dragging = false;
        transform.position = returnPosition;
        //turn sprite off
        if(returnPosition != originalPosition)
        {
            GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    public void PlaceLPOnPlayer()
    {
        dragging = false;
        transform.position = lpPlayerLocation.transform.position;
        GetComponent<SpriteRenderer>().enabled = false;
        lpPlayer.FillPlayerWithPlate(true, lpID, musicName);
        // Set after FillPlayerWithPlate so that later missed drops snap the record back onto the
        // player.
        returnPosition = lpPlayerLocation.transform.position;
    }
    public void PlaceLPOnOriginalPosition()
    {
        dragging = false;
        transform.position = originalPosition;
        // Clears the player: unoccupied, ID 0 and a null music name, so TurnOnOffPlayer will play
        // nothing.
        lpPlayer.FillPlayerWithPlate(false, 0, null);
        returnPosition = originalPosition;
    }

    private Vector2 GetMousePos()
    {
        // ScreenToWorldPoint returns a Vector3; the implicit conversion to Vector2 drops z.
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
