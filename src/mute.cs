/*
 * Keeps two static flags shared with other scripts: mute1 for sound effects, which the other
 * screens check before playing clicks, and mute2 for music. Start sets both button sprites from
 * the flags, so the buttons match the flags whenever a scene using this script starts. The sound
 * button toggles both flags together and sets AudioListener.volume to 0 or 1. The music button
 * toggles only mute2 and changes only its own sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class mute : MonoBehaviour
{
    public static bool mute1;
    public static bool mute2;
    public Sprite muteTex;
    public Sprite unMuteTex;
    public Sprite musicOnTex;
    public Sprite musicOffTex;
    public Image musicBtn;
    public Image SoundBtn;

    private void Start()
    {
        Debug.Log("mute scrpt");
        if (mute2)
        {
            musicBtn.GetComponent<Image>().sprite = musicOffTex;
        }
        else
        {
            musicBtn.GetComponent<Image>().sprite = musicOnTex;
        }
        if (mute1)
        {
            SoundBtn.GetComponent<Image>().sprite = muteTex;
        }
        else
        {
            SoundBtn.GetComponent<Image>().sprite = unMuteTex;
        }
    }

    private void Update() 
    {

    }

    public void soundClicked(Button SoundBtn)
    {
        if (!mute1)
        {
            // The click plays before the toggle, so it sounds when muting but not when unmuting;
            // it plays at the position of the object named BGMusic.
            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
        }
        // SoundBtn here is the button passed in, which hides the field of the same name; musicBtn
        // below is still the field.
        if (!mute1)
        {
            SoundBtn.GetComponent<Image>().sprite = muteTex;
            musicBtn.GetComponent<Image>().sprite = musicOffTex;
            AudioListener.volume = 0f;
            mute1 = true;
            mute2 = true;
        }
        else
        {
            SoundBtn.GetComponent<Image>().sprite = unMuteTex;
            musicBtn.GetComponent<Image>().sprite = musicOnTex;
            AudioListener.volume = 1f;
            mute1 = false;
            mute2 = false;
        }
    }

    public void MusicClicked(Button musicBtn)
    {
        // Music clicks play unless sound effects are muted, whatever the music flag is.
        if (!mute1)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
        }
        if (!mute2)
        {
            musicBtn.GetComponent<Image>().sprite = musicOffTex;
            mute2 = true;
        }
        else
        {
            musicBtn.GetComponent<Image>().sprite = musicOnTex;
            mute2 = false;
        }
    }
}
