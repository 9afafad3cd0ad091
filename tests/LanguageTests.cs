/*
 * Checks that pressing SetLanguage stores the choice in the Language pref, that 1 turns the menu's
 * text, UI text, image and sprite observers to Spanish, and that 0 turns them back to English.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests
{
	[Fact]
	public void ChangingTheLanguageUpdatesEveryLabelAndImage ()
	{
		Game.Start ("MenuNew");
		Assert.Equal ("MAIN MENU", Game.Find<UITextObserver> ("Title").textHolder.text);
		Game.Do ("press SetLanguage 1");
		Assert.Equal (1, PlayerPrefs.GetInt ("Language"));
		Assert.Equal ("MENU PRINCIPAL", Game.Find<UITextObserver> ("Title").textHolder.text);
		Assert.Equal ("JUGAR", Game.Find<TextObserver> ("PlayLabel").textHolder.text);
		Assert.Equal ("FlagSpanish", Game.Find<ImageObserver> ("Flag").targetImg.sprite.name);
		Assert.Equal ("LogoSpanish", Game.Find<SpriteeObserver> ("Logo").targetImg.sprite.name);
		Game.Do ("press SetLanguage 0");
		Assert.Equal ("PLAY", Game.Find<TextObserver> ("PlayLabel").textHolder.text);
		Assert.Equal ("FlagEnglish", Game.Find<ImageObserver> ("Flag").targetImg.sprite.name);
	}
}
