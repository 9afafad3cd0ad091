/*
 * Writes the passed language string into a 3D TextMesh when notified.
 */
using UnityEngine;

public class TextObserver : Observer {

    public TextMesh textHolder;

    public override void OnLanguageChanged(string value) {

        textHolder.text = value;

    }

}
