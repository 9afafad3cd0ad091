using UnityEngine;

/// <summary>
/// A gun under Player. One shot per trigger pull: Shoot fires an AS_Bullet from the main camera
/// along its forward, and StopShooting releases the trigger. isreloading is set while the gun
/// recovers between shots, reloading while an empty magazine refills. Each emptied magazine takes
/// one off GameManagerScript's NumofBullets, the magazines left, and the gun reloads only while one
/// is left.
/// </summary>
public class Gun : MonoBehaviour {
	public int gunBulletCount = 5;
	public int HitStrength = 1;
	public float shotDelay = 0.5f;
	public float reloadTime = 2f;
	public int[] zoomSteps = { 60, 30, 15 };
	public int IndexZoom;
	public bool isreloading;
	public bool reloading;
	public GameObject GunModel;

	int bulletsLeft;
	bool triggerPulled;
	int appliedZoom = -1;
	GameManagerScript manager;

	void Start () {
		manager = GameObject.Find ("GameManager").GetComponent<GameManagerScript> ();
		bulletsLeft = gunBulletCount;
		ShowMagazine ();
	}

	void Update () {
		// The zoom button steps IndexZoom; a new step sets the main camera's field of view.
		if (IndexZoom != appliedZoom && zoomSteps.Length > 0) {
			appliedZoom = IndexZoom;
			zoomMobile (zoomSteps [Mathf.Abs (IndexZoom) % zoomSteps.Length]);
		}
	}

	public void Shoot () {
		if (triggerPulled || bulletsLeft <= 0) {
			return;
		}
		triggerPulled = true;
		Transform cam = Camera.main.transform;
		GameObject bullet = new GameObject ("Bullet");
		bullet.transform.position = cam.position;
		bullet.transform.rotation = cam.rotation;
		bullet.AddComponent<AS_Bullet> ().HitStrength = HitStrength;
		bulletsLeft--;
		ShowMagazine ();
		if (bulletsLeft == 0) {
			manager.NumofBullets--;
			if (manager.NumofBullets > 0) {
				reloading = true;
				Invoke ("Reloaded", reloadTime);
			}
		} else {
			isreloading = true;
			Invoke ("Recovered", shotDelay);
		}
	}

	public void StopShooting () {
		triggerPulled = false;
	}

	void Recovered () {
		isreloading = false;
	}

	void Reloaded () {
		bulletsLeft = gunBulletCount;
		reloading = false;
		ShowMagazine ();
	}

	void ShowMagazine () {
		manager.magBulletCount = bulletsLeft;
	}

	public void zoomMobile (int fieldOfView) {
		Camera.main.fieldOfView = fieldOfView;
	}

	public void HideGun (bool hide) {
		if (GunModel) {
			GunModel.SetActive (!hide);
		}
	}
}
