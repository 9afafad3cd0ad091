/*
 * Moves the character between from and to at Speed units per second while canMove is true, heading
 * for to first. Within 1 unit of an end it switches its target to the other end and faces it; a
 * true death bool on the Animator clears canMove.
 */
using UnityEngine;

public class walkingChar3 : MonoBehaviour 
{
    public float Speed = 1.5f;
    public Transform from;
    public Transform to;
    public Transform Target;
    public bool canMove;
    private Animator charAnim;

    private void Start()
    {
        this.Target = this.to;
        charAnim = GetComponent<Animator>();
    }

    private void Update()
    {
        if (charAnim.GetBool("death"))
        {
            canMove = false;
        }
        if (canMove)
        {
            base.transform.position = Vector3.MoveTowards(base.transform.position, this.Target.position, Time.deltaTime * this.Speed);
        }
        if (Vector3.Distance(base.transform.position, this.from.position) < 1f)
        {
            this.Target = this.to;
            base.transform.LookAt(this.Target);
        }
        // If both ends are within 1 unit, this later check wins and the target becomes from.
        if (Vector3.Distance(base.transform.position, this.to.position) < 1f)
        {
            this.Target = this.from;
            base.transform.LookAt(this.Target);
        }
    }
}
