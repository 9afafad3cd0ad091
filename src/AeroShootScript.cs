using UnityEngine;

/// <summary>
/// A plane that fires at the player every fireInterval seconds, taking damage off the player's
/// health unless PlayerHealthScript's TempBool holds it off. Hit_Body removes it from a killed plane.
/// </summary>
public class AeroShootScript : MonoBehaviour {
	public float fireInterval = 3f;
	public int damage = 10;

	void Start () {
		InvokeRepeating ("FireAtPlayer", fireInterval, fireInterval);
	}

	void FireAtPlayer () {
		if (PlayerHealthScript.Instance && !PlayerHealthScript.Instance.TempBool) {
			PlayerHealthScript.Instance.currhealth -= damage;
		}
	}
}
