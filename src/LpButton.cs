/*
 * Clicking the button toggles the LPPlayer's power, deciding from the player's state rather than
 * its own, and swaps the button sprite between off and on to match.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider2D))]


public class LpButton : MonoBehaviour
{
    [SerializeField]
    private LPPlayer lpPlayer;

    [SerializeField]
    private Sprite buttonPowerOFFSprite, buttonPowerONSprite;
    private SpriteRenderer spriteRend;

    private void Start()
    {
        spriteRend = GetComponent<SpriteRenderer>();
        // Starts on the off sprite, whatever the player's initial power.
        spriteRend.sprite = buttonPowerOFFSprite;
    }

    private void OnMouseDown()
    {
        if (lpPlayer.PlayerIsPowered())
        {
            lpPlayer.TurnOnOffPlayer(false);
            spriteRend.sprite = buttonPowerOFFSprite;
        }
        else
        {
            lpPlayer.TurnOnOffPlayer(true);
            spriteRend.sprite = buttonPowerONSprite;
        }
    }
}
