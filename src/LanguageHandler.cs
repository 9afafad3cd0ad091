using UnityEngine;

/// <summary>
/// Setting a language stores its index and hands every active observer its text for it.
/// </summary>
public class LanguageHandler : MonoBehaviour {
	public static int currentLanguageIndex;

	void Start () {
		SetLanguage (PlayerPrefs.GetInt ("Language"));
	}

	public void SetLanguage (int index) {
		currentLanguageIndex = index;
		PlayerPrefs.SetInt ("Language", index);
		foreach (Observer observer in FindObjectsOfType<Observer> ()) {
			observer.OnLanguageChanged (index < observer.texts.Length ? observer.texts [index] : "");
		}
	}
}
