/*
 * After an initial wait of delayTime, bobs the object between its starting height and one unit
 * lower, taking 2 s each way and looping forever.
 */
using UnityEngine;

public class movingBallon : MonoBehaviour
{
    public float delayTime;

    private void Start()
    {
        iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
        {
            "y",
            base.transform.position.y - 1f,
            "time",
            2f,
            "delay",
            this.delayTime,
            "easeType",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong
        }));
    }

    private void Update() {}
}
