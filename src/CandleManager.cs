/*
 * Keeps a running count that steps up or down by one, and after each step fires happyState only
 * when the count equals maxCandleScore exactly, and neutralState otherwise.
 */
using UnityEngine;
using UnityEngine.Events;

public class CandleManager : MonoBehaviour
{
    [SerializeField]private int currentCandleScore;
    [SerializeField] private int maxCandleScore;
    public UnityEvent happyState;
    public UnityEvent neutralState;


    public void CountUp()
    {
        currentCandleScore++;
        CheckCount();
    }

    public void CoundDown()
    {
        currentCandleScore--;
        CheckCount();
    }
    
    private void CheckCount()
    {
        // Example with a max of 3: going from 2 to 3 fires happyState, and going back down to 2
        // fires neutralState. A count above the max also gives neutralState.
        if (currentCandleScore == maxCandleScore)
            happyState.Invoke();
        else
            neutralState.Invoke();
    }
}
