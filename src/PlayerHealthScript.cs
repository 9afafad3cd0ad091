using UnityEngine;

/// <summary>
/// The player's health. At none, TempBool holds off further damage and GameManagerScript's
/// isPlayerDie opens the save-me page. The HUD's healthGreen bar shows currhealth / MaxHealth of
/// healthred's width.
/// </summary>
public class PlayerHealthScript : MonoBehaviour {
	public static PlayerHealthScript Instance;
	public int MaxHealth = 100;
	public int currhealth;
	public bool TempBool;

	void Awake () {
		Instance = this;
		currhealth = MaxHealth;
	}

	void Update () {
		Rect bar = GameManagerScript.instance.healthGreen.pixelInset;
		bar.width = GameManagerScript.instance.healthred.pixelInset.width * Mathf.Clamp01 ((float)currhealth / MaxHealth);
		GameManagerScript.instance.healthGreen.pixelInset = bar;
		if (currhealth <= 0 && !TempBool) {
			TempBool = true;
			GameManagerScript.instance.isPlayerDie = true;
		}
	}
}
