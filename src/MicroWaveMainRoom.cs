/*
 * Mirrors the microwave's state with a sprite in another room: empty at start, cooking once
 * started, done when ready, and empty again once the mug is placed. Each public method only swaps
 * the sprite.
 */
using UnityEngine;

public class MicroWaveMainRoom : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer rend;

    [SerializeField]
    private Sprite empty, emptyCooking, done;

    private void Start()
    {
        rend.sprite = empty;
    }

    public void MicrowaveStartedInKitchen()
    {
        rend.sprite = emptyCooking;
    }

    public void MicrowaveReady()
    {
        rend.sprite = done;
    }

    public void mugPlaced()
    {
        rend.sprite = empty;
    }
}
