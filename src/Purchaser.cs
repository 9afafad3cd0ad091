using UnityEngine;

/// <summary>
/// Buys through the app store; only a paid answer grants: 5 every gun, 6 every level, 7 both.
/// </summary>
public class Purchaser : MonoBehaviour {
	static Purchaser instance;

	public static Purchaser Instance {
		get {
			if (instance == null) {
				GameObject go = new GameObject ("Purchaser");
				DontDestroyOnLoad (go);
				instance = go.AddComponent<Purchaser> ();
			}
			return instance;
		}
	}

	public void BuyProductID (int productId) {
		AppStore.Purchase ("product" + productId, paid => {
			if (!paid) {
				return;
			}
			if (productId == 5 || productId == 7) {
				for (int i = 1; i <= 23; i++) {
					PlayerPrefs.SetInt ("GunStatus" + i, 1);
				}
			}
			if (productId == 6 || productId == 7) {
				PlayerPrefs.SetInt ("LevelsUnlocked1", 10);
				PlayerPrefs.SetInt ("LevelsUnlocked2", 10);
				PlayerPrefs.SetInt ("LevelsUnlocked3", 10);
			}
		});
	}
}
