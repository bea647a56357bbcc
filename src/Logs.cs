using UnityEngine;

/// <summary>
/// Log that can be dropped on the fireplace repeatedly; it always returns to its start.
/// </summary>
public class Logs : MonoBehaviour
{
    [SerializeField] private float connectDistance = 1.5f;                               //min distance to reach the fireplace

    [SerializeField] private Fireplace fireplace;

    [Header("Sprites")]
    [SerializeField] private Sprite normalSprite;
    [SerializeField] private Sprite hoverSprite;

    private bool dragging;
    private bool placed;

    private Vector2 offset;
    private Vector2 originalPosition;

    private SpriteRenderer spriteRenderer;                                              // the log object has a sprite for the log and one to indicate where you can click

    private void Awake()                        
    {
        spriteRenderer = GetComponent<SpriteRenderer>();                                
        spriteRenderer.sprite = normalSprite;
        // Hidden until pressed; it shows only while held and dragged.
        spriteRenderer.enabled = false;                                                 // the block sprte isnt active until you press it


        originalPosition = transform.position;                                          // remember where the log returns to after dropping
    }


    private void Update()
    {
        // Placed is never set in this class, so logs can be reused without limit.
        if (placed)                                                                      //if you've placed it, lose it!
            return;

        if (!dragging)                                                                   // if not dragging, return only button down moves
            return;

        transform.position = GetMousePos() - offset;
    }

    private void OnMouseOver()
    {
    }

    private void OnMouseDown()
    {
        Debug.Log("Ik werk");

        spriteRenderer.enabled = true;                                                  //activate sprite during pressing and during dragging
        dragging = true;

        offset = GetMousePos() - (Vector2)transform.position;                       //check where you snap, if your grab in different corners
                                                                                        //it still drags it from where you've first clicked
    }

    private void OnMouseUp()
    {
        spriteRenderer.enabled = false;
        dragging = false;

        //set the item to the itemslot and its been placed
        if (Vector2.Distance(transform.position, fireplace.transform.position) < connectDistance)
        {
            // Integer range excludes 4, picking one of three log sounds.
            switch (Random.Range(1,4))                              //choose a random sound for flexible audio
            {
                case 1:
                    AudioSystem.Instance.PlayAudio("2.FireplaceLog1");
                    break;
                case 2:
                    AudioSystem.Instance.PlayAudio("2.FireplaceLog2");
                    break;
                case 3:
                    AudioSystem.Instance.PlayAudio("2.FireplaceLog3");
                    break;
            }

            fireplace.AddLog();
        }
           
        /// no sound for those that missed

        ///very important to tell picky players where they actually clicked relatively to the fireplace
        else
        {
            Debug.Log("HOW THE FUCK DID YOU MISS THE FIREPLACE YOU IMBACILE?!?!? It's okay though :) missed by: " + Vector2.Distance(transform.position, fireplace.transform.position));
        }
        // Returns on both hit and miss, so the same log can be dragged again.
        transform.position = originalPosition;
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
