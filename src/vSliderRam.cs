/*
 * Drives a vertical zoom slider drawn with GUITextures. Start finds the GameManager and the
 * Player's GunHandler, sizes both textures to the screen and works out the thumb's travel range in
 * viewport units. Update shows the slider only for guns 2 and up and lets a touch drag the thumb.
 * Each move maps the thumb height linearly onto minLimit to maxLimit and passes the rounded value
 * to the current gun's zoomMobile.
 */
using System;
using UnityEngine;

public class vSliderRam : MonoBehaviour 
{
    public GUITexture SliderBG;
    public GUITexture SliderThumb;
    private Vector2 ThumbPos;

    public bool showSlide;
    public bool HideSlide;
    private Rect BounderyRect = default(Rect);

    /// <summary>
    /// These are the thumb's travel limits as fractions of screen height: the background's bottom
    /// edge, and its top edge less the thumb height, so the thumb stays inside the background.
    /// </summary>
    private float minY;
    private float maxY;
    private bool canMove;

    public GUIText min;
    public GUIText max;
    public GUIText output;

    public float minLimit;
    public float maxLimit;
    public float outputValue;

    private int touchid;
    public Texture[] SliderThumbs;
    private GameManagerScript Manager;
    public GunHandler gunhandleScript;

    private void Start()
    {
        Manager = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        if (GameObject.Find("Player") != null)
        {
            gunhandleScript = GameObject.Find("Player").GetComponent<GunHandler>();
        }
        if (GameObject.Find("SliderValue") != null)
        {
            GameObject.Find("SliderValue").GetComponent<GUIText>().text = string.Empty;
        }
        // Sizes come from a 1280x800 design and use integer division; on a 1920x1200 screen the
        // background becomes 135x571 pixels and the thumb 130x39.
        SliderBG.pixelInset = new Rect(0f, 0f, (Screen.width * 90) / 1280, (Screen.height * 381) / 800);
        SliderThumb.pixelInset = new Rect(0f, 0f, (Screen.width * 87) / 1280, (Screen.height * 26) / 800);
        BounderyRect = SliderBG.GetScreenRect();
        minY = SliderBG.GetScreenRect().yMin / Screen.height;
        maxY = (SliderBG.GetScreenRect().yMax / Screen.height) - ((SliderThumb.GetScreenRect().yMax - SliderThumb.GetScreenRect().yMin) / Screen.height);
        outputValue = minLimit;
    }

    private void Update()
    {
        // Guns 0 and 1 have no slider. Each branch runs once per gun change, as it clears the
        // other branch's flag.
        if (gunhandleScript.CurrentGun < 2 && !HideSlide)
        {
            SliderBG.gameObject.SetActive(false);
            SliderThumb.gameObject.SetActive(false);
            HideSlide = true;
            showSlide = false;
        }
        else if (gunhandleScript.CurrentGun >= 2 && !showSlide)
        {
            SliderBG.gameObject.SetActive(true);
            SliderThumb.gameObject.SetActive(true);
            showSlide = true;
            HideSlide = false;
        }

        if (Input.touchCount > 0)
        {
            // Any touch that lands on the thumb grabs it. touchid stores that touch's fingerId, so
            // the same finger keeps the thumb when other touches change.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Rect screenRect = SliderThumb.GetScreenRect();
                if (screenRect.Contains(Input.GetTouch(i).position))
                {
                    canMove = true;
                    touchid = Input.GetTouch(i).fingerId;
                }
                if (canMove && Input.GetTouch(i).fingerId == touchid)
                {
                    moveThumb(new Vector2(Input.GetTouch(i).position.x / Screen.width, Input.GetTouch(i).position.y / Screen.height));
                    // The frame on which the touch is released still moves the thumb once more
                    // before the grab ends.
                    if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
                    {
                        canMove = false;
                    }
                }
            }
        }
    }

    private void moveThumb(Vector2 TouchPos)
    {
        // Clamping keeps the thumb between minY and maxY; x is kept and z is set to 3.
        SliderThumb.transform.position = new Vector3(SliderThumb.transform.position.x, Mathf.Clamp(TouchPos.y, minY, maxY), 3f);
        // Linear map from thumb height to limits: with minY 0.2, maxY 0.6 and limits 10 to 50, a
        // thumb at 0.4 is halfway, giving 10 + 0.5 * 40 = 30.
        outputValue = minLimit + (SliderThumb.transform.position.y - minY) / (maxY - minY) * (maxLimit - minLimit);
        // The value is rounded before it reaches the gun selected in GunHandler, so 29.6 becomes
        // 30.
        gunhandleScript.Gun[gunhandleScript.CurrentGun].zoomMobile(Mathf.RoundToInt(outputValue));
    }
}
