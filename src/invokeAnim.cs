/*
 * Freezes this object's Animator at speed 0 in Start, then resumes it at normal speed once
 * delaytime seconds have passed.
 */
using UnityEngine;

public class invokeAnim : MonoBehaviour
{
    private Animator anim;
    public float delaytime;

    private void Start() 
    {
        anim = GetComponent<Animator>();
        this.Invoke("invokeAnimation", delaytime);
        anim.speed = 0;
    }

    private void Update()
    {

    }

    private void invokeAnimation()
    {
        anim.speed = 1;
    }
}
