/*
 * After delayTime, bobs the object between its starting height and 4 units lower, taking 2 s each
 * way and looping back and forth forever.
 */
using UnityEngine;

public class movingUpDown : MonoBehaviour
{
    public float delayTime;
    public bool isTreasure;

    private void Start()
    {
        iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
        {
            "y",
            base.transform.position.y - 4f,
            "time",
            2f,
            "delay",
            this.delayTime,
            "easeType",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong
        }));
        // Treasure objects also get a second looping tween on the same object toward 8 units below
        // the start, with the same timing and delay.
        if (this.isTreasure)
        {
            iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
            {
                "y",
                base.transform.position.y - 8f,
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
    }

    private void Update() {}
}
