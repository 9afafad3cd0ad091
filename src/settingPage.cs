/*
 * Lays out a settings panel made of GUITextures. Start sizes each texture to the screen and slides
 * the three buttons to 15% of screen height with staggered delays. It also starts a looping scale
 * pulse on SettingMore. Update plays the click sound when a left click lands inside SettingMore's
 * screen rectangle and sound is not muted.
 */
using System;
using UnityEngine;

public class settingPage : MonoBehaviour 
{
    public GUITexture settingBg;
    public GUITexture SettingMore;
    public GUITexture SettingSound;
    public GUITexture SettingMusic;

    private float buildTexPageWidth = 1280f;
    private float buildTexPageHeight = 800f;

    private void Start()
    {
        this.GuiTextureSizerAnchorMidle(this.settingBg, 868f, 596f);
        this.GuiTextureSizerAnchorMidle(this.SettingMore, 128f, 128f);
        this.GuiTextureSizerAnchorMidle(this.SettingSound, 128f, 128f);
        this.GuiTextureSizerAnchorMidle(this.SettingMusic, 128f, 128f);
        // Music and sound start after 0.2 s and the more button after 0.4 s, so the more button
        // arrives last.
        iTween.MoveTo(this.SettingMusic.gameObject, iTween.Hash(new object[]
        {
            "y",
            0.15f,
            "time",
            1,
            "delay",
            0.2f
        }));
        iTween.MoveTo(this.SettingMore.gameObject, iTween.Hash(new object[]
        {
            "y",
            0.15f,
            "time",
            1,
            "delay",
            0.4f
        }));
        iTween.MoveTo(this.SettingSound.gameObject, iTween.Hash(new object[]
        {
            "y",
            0.15f,
            "time",
            1,
            "delay",
            0.2f
        }));
        iTween.ScaleTo(this.SettingMore.gameObject, iTween.Hash(new object[]
        {
            "x",
            -0.01,
            "y",
            -0.01,
            "time",
            0.4f,
            "easeType",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong
        }));
    }

    private void Update()
    {
        // GetScreenRect and Input.mousePosition are both in pixels with the origin at the bottom
        // left, so they can be compared directly.
        if (Input.GetMouseButtonDown(0) && this.SettingMore.GetScreenRect().Contains(Input.mousePosition) && !mute.mute1)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
    }

    /// <summary>
    /// Converts a size given for the 1280x800 design page to the current screen and sets a negative
    /// half-size inset so the texture is centred on its position. For example, the 868x596
    /// background on a 1920x1200 screen becomes 1302x894 with an inset of (-651, -447).
    /// </summary>
    private void GuiTextureSizerAnchorMidle(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(-(Screen.width * (textureWidth / this.buildTexPageWidth)) / 2f, -(Screen.height * (textureHeight / this.buildTexPageHeight)) / 2f, Screen.width * (textureWidth / this.buildTexPageWidth), Screen.height * (textureHeight / this.buildTexPageHeight));
    }
}
