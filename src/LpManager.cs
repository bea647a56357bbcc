/*
 * Keeps a record slot's color, power and occupied flag, which other components set. Every frame it
 * fires HappyTask when powered with a color that matches HappyPersonManager's plate color, and
 * NeutralTask otherwise. Because it fires every frame, listeners receive repeated calls rather
 * than a single change.
 */
using UnityEngine;
using UnityEngine.Events;

public class LpManager : MonoBehaviour
{
    [SerializeField]
    private HappyPersonManager hpm;

    [SerializeField]
    private int currentLpColor;
    [SerializeField]
    private bool powered;

    public UnityEvent HappyTask;
    public UnityEvent NeutralTask;

    [SerializeField]
    private bool lpOccupied = false;

    private void Update()
    {
            if (powered == true)
            {

                if (currentLpColor == hpm.GetPlateColor())
                {
                    HappyTask.Invoke();
                }
                else
                {
                    NeutralTask.Invoke();
                }
            }
            else { NeutralTask?.Invoke(); }
    }

    public void SetCurrentLpColor(int inputColor)
    {
        currentLpColor = inputColor;
    }

    public void SetLpPowered(bool onInput)
    {
        powered = onInput;
    }

    public bool GetLpOccupied()
    {
        return lpOccupied;
    }

    public void SetLpOccupied(bool input)
    {
        lpOccupied = input;
    }
}
