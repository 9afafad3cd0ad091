/*
 * Walks a loop from Place1 to Place2, Place3, Place4 and back to Place1 at Speed units per second
 * while canMove is set, starting toward Place2. Coming within 1 unit of a place makes the next
 * place the target and turns the character to face it. A true death bool on the Animator clears
 * canMove.
 */
using UnityEngine;

public class walkingChar1 : MonoBehaviour 
{
    public float Speed = 2.5f;
    public Transform Place1;
    public Transform Place2;
    public Transform Place3;
    public Transform Place4;
    public Transform Target;
    public bool canMove;
    private Animator charAnim;

    private void Start()
    {
        this.Target = this.Place2;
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
        // The checks run in order, so when two places lie within 1 unit the later check wins; near
        // both Place1 and Place2, for example, the target ends up as Place3.
        if (Vector3.Distance(base.transform.position, this.Place1.position) < 1f)
        {
            this.Target = this.Place2;
            base.transform.LookAt(this.Target);
        }
        if (Vector3.Distance(base.transform.position, this.Place2.position) < 1f)
        {
            this.Target = this.Place3;
            base.transform.LookAt(this.Target);
        }
        if (Vector3.Distance(base.transform.position, this.Place3.position) < 1f)
        {
            this.Target = this.Place4;
            base.transform.LookAt(this.Target);
        }
        if (Vector3.Distance(base.transform.position, this.Place4.position) < 1f)
        {
            this.Target = this.Place1;
            base.transform.LookAt(this.Target);
        }
    }
}
