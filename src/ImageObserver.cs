/*
 * Switches a UI Image to the current language's sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageObserver : Observer {

    public Image targetImg;

    public Sprite[] sourceSprites;

	public override void OnLanguageChanged(string val) { 

        // Uses LanguageHandler's shared index; val is unused.
        targetImg.sprite = sourceSprites[LanguageHandler.currentLanguageIndex];

    }
}
