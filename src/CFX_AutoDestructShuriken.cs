using UnityEngine;
using System.Collections;

// This script should be put on all Shuriken effect
// that will be Instantiated in the Scene.
//
// No configuration necessary. Put this simple script on the root of
// your Shuriken effect that will be instantiated as a one-time effect
// and will destroy it when the effect is finished.

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;
	
	/// <summary>
	/// The check restarts on every enable, so a deactivated effect that is reused gets checked
	/// again.
	/// </summary>
	void OnEnable()
	{
		StartCoroutine("CheckIfAlive");
	}
	
	/// <summary>
	/// This polls every half second. IsAlive(true) includes child systems, so removal waits until
	/// all of them have finished.
	/// </summary>
	IEnumerator CheckIfAlive ()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.5f);
			if(!GetComponent<ParticleSystem>().IsAlive(true))
			{
				if(OnlyDeactivate)
				{
					this.gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(this.gameObject);
				break;
			}
		}
	}
}
