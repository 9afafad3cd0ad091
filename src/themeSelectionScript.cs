/*
 * Drives a theme carousel. Start clears the static themeNum, sizes the two labels to the screen
 * width, makes sure ThemesUnlocked is at least 1 in PlayerPrefs and slides the arrows and home
 * button into place. Update dims each arrow when index sits at that end. On a left click it
 * raycasts from the pointer and handles each named collider it hits. The arrows move index by one,
 * slide this object to x = -index * 10 and enlarge the chosen theme while shrinking the rest; the
 * home button loads the Menu scene.
 */
using UnityEngine;

public class themeSelectionScript : MonoBehaviour
{
    /// <summary>
    /// Theme objects in carousel order; Length - 1 is the last valid index, which bounds the right
    /// arrow and decides its dimming.
    /// </summary>
    public GameObject[] ThemeSprites;
    /// <summary>
    /// The selected theme, kept within 0 to ThemeSprites.Length - 1 by the arrow checks; it is
    /// public, so a starting value set in the Inspector is used as is.
    /// </summary>
    public int index;
    private Vector3[] startPos;
    public GameObject left;
    public GameObject right;
    public GameObject ThemeHome;
    /// <summary>
    /// Static, so it is shared through the class rather than held per instance; Start resets it to
    /// an empty string.
    /// </summary>
    public static string themeNum;
    public GUIText comming1;
    public GUIText comming2;

    private void Start()
    {
        themeNum = string.Empty;
        // The font size is 5% of screen width, for example 64 on a 1280-wide screen.
        this.comming1.fontSize = (int)(Screen.width * 0.05f);
        this.comming2.fontSize = (int)(Screen.width * 0.05f);
        // GetInt returns 0 for a missing key, so a first run stores 1; a stored value above 0 is
        // left alone.
        if (PlayerPrefs.GetInt("ThemesUnlocked") == 0)
        {
            PlayerPrefs.SetInt("ThemesUnlocked", 1);
        }
        // The arrows and the home button all start after 0.2 s and take 1 s.
        iTween.MoveTo(this.left.gameObject, iTween.Hash(new object[]
        {
            "y",
            -3.89f,
            "time",
            1,
            "delay",
            0.2f
        }));
        iTween.MoveTo(this.right.gameObject, iTween.Hash(new object[]
        {
            "y",
            -3.89f,
            "time",
            1,
            "delay",
            0.2f
        }));
        iTween.MoveTo(this.ThemeHome.gameObject, iTween.Hash(new object[]
        {
            "y",
            3.51f,
            "time",
            1,
            "delay",
            0.2f
        }));
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
        // Alpha 0.3 marks an arrow that can go no further; with a single theme both arrows are
        // dimmed, because index 0 is also the last index.
        if (index == 0)
        {
            Color color = this.left.GetComponent<SpriteRenderer>().color;
            color.a = 0.3f;
            this.left.GetComponent<SpriteRenderer>().color = color;
        }
        else if (index > 0)
        {
            Color color = this.left.GetComponent<SpriteRenderer>().color;
            color.a = 1f;
            this.left.GetComponent<SpriteRenderer>().color = color;
        }
        if (index == ThemeSprites.Length - 1)
        {
            Color color = this.right.GetComponent<SpriteRenderer>().color;
            color.a = 0.3f;
            this.right.GetComponent<SpriteRenderer>().color = color;
        }
        else if (this.index < ThemeSprites.Length - 1)
        {
            Color color = this.right.GetComponent<SpriteRenderer>().color;
            color.a = 1f;
            this.right.GetComponent<SpriteRenderer>().color = color;
        }
        if (Input.GetMouseButtonDown(0))
        {
            // Every collider along the ray is handled, so overlapping buttons each act on the same
            // click.
            RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Camera.main.transform.forward);
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider.name == "left")
                {
                    // At the first theme the click does nothing, not even the sound.
                    if (this.index > 0)
                    {
                        if (!mute.mute1)
                        {
                            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
                        }
                        // Gives the clicked arrow a brief 0.04 bump that settles back over 1 s.
                        iTween.PunchScale(hits[i].collider.gameObject, iTween.Hash(new object[]
                        {
                            "x",
                            0.04,
                            "y",
                            0.04,
                            "time",
                            1
                        }));
                        // Index changes before the tweens, so the slide and the enlarged theme
                        // both use the new value; for example, stepping from 2 to 1 moves this
                        // object to x = -10.
                        this.index--;
                        iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
                        {
                            "x",
                            -index * 10f,
                            "time",
                            1f,
                            "easeType",
                            iTween.EaseType.linear
                        }));
                        // zoomoutAll first tweens every theme to 1.18; the selected theme then
                        // gets its own ScaleTo toward 1.24 by 1.55.
                        this.zoomoutAll();
                        iTween.ScaleTo(this.ThemeSprites[index].gameObject, iTween.Hash(new object[]
                        {
                            "x",
                            1.24f,
                            "y",
                            1.55f,
                            "time",
                            1f,
                            "easeType",
                            iTween.EaseType.linear
                        }));
                    }
                }
                else if (hits[i].collider.name == "right")
                {
                    // At the last theme the click does nothing, not even the sound.
                    if (this.index < this.ThemeSprites.Length - 1)
                    {
                        if (!mute.mute1)
                        {
                            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
                        }
                        iTween.PunchScale(hits[i].collider.gameObject, iTween.Hash(new object[]
                        {
                            "x",
                            0.04,
                            "y",
                            0.04,
                            "time",
                            1
                        }));
                        this.index++;
                        iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
                        {
                            "x",
                            -index * 10f,
                            "time",
                            1f,
                            "easeType",
                            iTween.EaseType.linear
                        }));
                        this.zoomoutAll();
                        iTween.ScaleTo(ThemeSprites[index].gameObject, iTween.Hash(new object[]
                        {
                            "x",
                            1.24f,
                            "y",
                            1.55f,
                            "time",
                            1f,
                            "easeType",
                            iTween.EaseType.linear
                        }));
                    }
                }
                else if (hits[i].collider.name == "HomeSprite")
                {
                    // Shrinks the home button to 0.4 and, after 0.1 s, grows it to 0.6 as a press
                    // effect, then loads the Menu scene.
                    if (!mute.mute1)
                    {
                        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
                    }
                    iTween.ScaleTo(ThemeHome.gameObject, iTween.Hash(new object[]
                    {
                        "x",
                        0.4f,
                        "y",
                        0.4f,
                        "time",
                        0.2,
                        "delay",
                        0,
                        "easetype",
                        "easeOutQuint"
                    }));
                    iTween.ScaleTo(ThemeHome.gameObject, iTween.Hash(new object[]
                    {
                        "x",
                        0.6f,
                        "y",
                        0.6f,
                        "time",
                        0.2,
                        "delay",
                        0.1f,
                        "easetype",
                        "easeOutQuint"
                    }));
                    Application.LoadLevel("Menu");
                }
                else
                {
                    if (hits[i].collider.name == "theme1")
                    {
                        continue;
                    }
                    if (hits[i].collider.name == "theme2")
                    {
                        continue;
                    }
                    if (hits[i].collider.name == "theme3")
                    {
                        continue;
                    }
                    if (hits[i].collider.name == "theme4")
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts a 1 s linear tween to scale 1.18 on every theme, so the previously selected one
    /// shrinks back while the caller enlarges the new one.
    /// </summary>
    private void zoomoutAll()
    {
        for (int i = 0; i < ThemeSprites.Length; i++)
        {
            iTween.ScaleTo(ThemeSprites[i].gameObject, iTween.Hash(new object[]
            {
                "x",
                1.18f,
                "y",
                1.18f,
                "time",
                1f,
                "easeType",
                iTween.EaseType.linear
            }));
        }
    }
}
