/*
 * Patrols between from and to at Speed units per second while canMove is set. It turns to face the
 * new target whenever it comes within 1 unit of either end. A true death bool on the Animator
 * clears canMove.
 */
using UnityEngine;

public class walkingChar : MonoBehaviour 
{
    public float Speed = 1.5f;
    public Transform from;
    public Transform to;
    public Transform Target;
    public bool canMove;
    private Animator charAnim;

    private void Start()
    {
        this.Target = to;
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
        // The end checks run even while the character is stopped, so the target and facing still
        // update.
        if (Vector3.Distance(base.transform.position, from.position) < 1f)
        {
            this.Target = to;
            base.transform.LookAt(this.Target);
        }
        if (Vector3.Distance(base.transform.position, to.position) < 1f)
        {
            this.Target = from;
            base.transform.LookAt(this.Target);
        }
    }
}
