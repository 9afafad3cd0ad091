using UnityEngine;

/// <summary>
/// A label that follows the language; texts holds its text for each language, by index.
/// </summary>
public abstract class Observer : MonoBehaviour {
	public string[] texts;

	public abstract void OnLanguageChanged (string val);
}
