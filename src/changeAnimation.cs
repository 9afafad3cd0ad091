/*
 * Once the target object is destroyed or unassigned, switches this character's animation to
 * IdleWalk a single time; StartWalk separately lets walkingChar move.
 */
using UnityEngine;

public class changeAnimation : MonoBehaviour
{

    public GameObject target;
    bool TargetDone;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (target == null && !TargetDone)
        {
            GetComponent<CharacterAnimation>().IdleWalk = true;
            // Latch so the switch runs only once.
            TargetDone = true;
            if (GetComponent<walkingChar>())
            {
            }
        }
    }

    public void StartWalk()
    {
        GetComponent<walkingChar>().canMove = true;
    }
}
