/*
 * Switches a world SpriteRenderer to the current language's sprite.
 */
using UnityEngine;

public class SpriteeObserver : Observer
{

    public SpriteRenderer targetImg;

    public Sprite[] sourceSprites;

    public override void OnLanguageChanged(string val)
    {

        // Needs a sprite for every language index.
        targetImg.sprite = sourceSprites[LanguageHandler.currentLanguageIndex];

    }
}
