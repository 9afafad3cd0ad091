using UnityEngine;

/// <summary>
/// Holds the guns under Player. CurrentGun is the zero-based SelectedGun that gun selection saves;
/// only that gun is active.
/// </summary>
public class GunHandler : MonoBehaviour {
	public Gun[] Gun;
	public int CurrentGun;

	void Awake () {
		CurrentGun = PlayerPrefs.GetInt ("SelectedGun");
		for (int i = 0; i < Gun.Length; i++) {
			Gun [i].gameObject.SetActive (i == CurrentGun);
		}
	}
}
