using UnityEngine;

/// <summary>
/// The player's health. At none, TempBool holds off further damage and GameManagerScript's
/// isPlayerDie opens the save-me page.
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
		if (currhealth <= 0 && !TempBool) {
			TempBool = true;
			GameManagerScript.instance.isPlayerDie = true;
		}
	}
}
