using UnityEngine;

public class animationSpeed : MonoBehaviour
{
    Animator Anim;
    public float animSpeed;
    // Use this for initialization
    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so changes to animSpeed take effect at once.
        Anim.speed = animSpeed;
    }
}
