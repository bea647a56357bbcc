using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Fire strength counts down one per second; logs add to it up to a cap.
/// </summary>
public class Fireplace : MonoBehaviour
{
    [SerializeField] private float logFireStrength = 40;                                          // the amount of fire this log brings
    [SerializeField] private float maxFireStrength = 120;

    public UnityEvent happyState;
    public UnityEvent neutralState;
    private bool fireIsPlaying;
    private Animator animator;

    [SerializeField] private float fireStrenght;

    void Start()
    { animator= GetComponent<Animator>(); }

    void Update()
    {
        // Happy and neutral events fire every frame, not just on change.
        if (fireStrenght > 0)                                                                       //if theres still fire left, you are happy
        {
            happyState.Invoke();

            fireStrenght -= Time.deltaTime;
        }    
  
                                                                                                     //else, stop the fire gets neutral    
        else
        {
            AudioSystem.Instance.StopAudio("Fire");
            fireIsPlaying = false;
            neutralState.Invoke();
        }

        // The sound starts only once per burn, guarded by fireIsPlaying, and restarts after the
        // fire has gone out.
        if (!fireIsPlaying && fireStrenght > 0)
        {
            AudioSystem.Instance.PlayAudio("Fire");
            fireIsPlaying = true;
        }


        animator.SetFloat("FireHealth", fireStrenght);                                                        //set the sprite further back

    }

    public void AddLog()
    {
        // Example with defaults: at 100, a log gives 140, which is cut to 120.
        fireStrenght += logFireStrength;                                                                  //use the log!

                                                                                                          //to make sure a lot of logs dont count a lot
        if (fireStrenght > maxFireStrength)                      
            fireStrenght = maxFireStrength;

       
    }
}
