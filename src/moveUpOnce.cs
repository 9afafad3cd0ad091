/*
 * On Start, unless bulletHitted is set, raises the object 3 units over 1 s. Six seconds later it
 * lowers the object to 3 units below its starting height over 3 s, again only if bulletHitted is
 * still false.
 */
using UnityEngine;

public class moveUpOnce : MonoBehaviour
{
    private bool ismoveup;
    private float yValue;
    public bool bulletHitted;

    private void Start()
    {
        yValue = base.transform.position.y;
        if (base.gameObject && !bulletHitted)
        {
            iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
            {
                "y",
                yValue + 3,
                "time",
                1f,
                "easeType",
                iTween.EaseType.linear
            }));
            this.ismoveup = true;
        }
    }

    private void Update()
    {
        // The flag is cleared right after scheduling, so moveDown is invoked only once, on the
        // first frame after Start.
        if (base.gameObject && ismoveup)
        {
            this.Invoke("moveDown", 6f);
            this.ismoveup = false;
        }
    }

    private void moveDown()
    {
        if (!bulletHitted)
        {
            iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
            {
                "y",
                yValue - 3f,
                "time",
                3f,
                "easeType",
                iTween.EaseType.linear
            }));
        }
    }
}
