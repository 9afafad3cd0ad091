/*
 * Runs the level selection screen. Start clears the static levelNum and slides the unlock and home
 * buttons onto the screen with iTween. Each left click raycasts from the pointer along the
 * camera's forward axis and acts on the named colliders it hits. The home collider plays the click
 * sound unless sound is muted, then loads the Menu scene; the unlock collider only plays the
 * sound.
 */
using UnityEngine;

public class levelSelectionScript : MonoBehaviour
{
    public static int levelNum;
    public GameObject unlockLevels;
    public GameObject HomeBtn;
    private float buildTexPageWidth = 1280f;
    private float buildTexPageHeight = 800f;

    private void Start() 
    {
        levelNum = 0;
        Debug.Log("T2 Unlocked" + PlayerPrefs.GetInt("LevelsUnlocked2"));
        // Both tweens wait 0.2 s and then take 1 s, so the two buttons arrive together.
        iTween.MoveTo(unlockLevels.gameObject, iTween.Hash(new object[]
        {
            "x",
            6.5f,
            "time",
            1,
            "delay",
            0.2f
        }));
        iTween.MoveTo(HomeBtn.gameObject, iTween.Hash(new object[]
        {
            "x",
            -6.5f,
            "time",
            1,
            "delay",
            0.2f
        }));
    }

    /// <summary>
    /// Scales a size designed for a 1280x800 page to the current screen and centres the texture on
    /// its anchor. For example, a 128-pixel-wide texture on a 1920-wide screen gets width 192 and x
    /// inset -96.
    /// </summary>
    private void GuiTextureSizerAnchorMidle(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(-(Screen.width * (textureWidth / buildTexPageWidth)) / 2f, -(Screen.height * (textureHeight / buildTexPageHeight)) / 2f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

    private void Update() 
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Camera.main.transform.forward);
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider.name == "unlockAllLevels" && !mute.mute1)
                {
                    AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
                }
                if (hits[i].collider.name == "LevelsHome")
                {
                    if (!mute.mute1)
                    {
                        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
                    }
                    Application.LoadLevel("Menu");
                }
            }
        }
    }
}
