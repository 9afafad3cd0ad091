/*
 * Swings the object's z rotation to -30 degrees and back forever; each sweep takes varySpeed
 * seconds, so larger values swing more slowly.
 */
using UnityEngine;

public class rotateCircle : MonoBehaviour
{
    public float varySpeed;

    private void Start()
    {
        iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
        {
            "z",
            -30,
            "time",
            this.varySpeed,
            "easeType",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong
        }));
    }

    private void Update() {}
}
