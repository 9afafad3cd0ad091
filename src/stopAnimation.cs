/*
 * Lets the Animator play for 2 s, disables it for 2 s, then enables it again.
 */
using UnityEngine;

public class stopAnimation : MonoBehaviour
{
    private Animator CharAnim;

    private void Start()
    {
        CharAnim = base.GetComponent<Animator>();
        this.Invoke("stopAnim", 2f);
    }

    private void Update() {}

    private void stopAnim()
    {
        CharAnim.enabled = false;
        this.Invoke("StartAnim", 2f);
    }

    private void StartAnim()
    {
        CharAnim.enabled = true;
    }
}
