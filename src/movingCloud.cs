/*
 * Moves the object back and forth 500 units along world z forever, using a linear iTween
 * ping-pong. The first leg heads toward positive z when isleft is set.
 */
using UnityEngine;

public class movingCloud : MonoBehaviour {

	public int varSpeed;
	public bool isleft;

	// Use this for initialization
	void Start () {
		
		if (isleft) {
			// varSpeed is seconds per leg, so larger values are slower: 50 gives 10 units per
			// second.
			iTween.MoveTo(gameObject,iTween.Hash("z",transform.position.z+500,
			                                     "time",varSpeed,
			                                     "easeType",iTween.EaseType.linear,
			                                     "looptype",iTween.LoopType.pingPong));
			
		} else {
			iTween.MoveTo(gameObject,iTween.Hash("z",transform.position.z-500,
			                                     "time",varSpeed,
			                                     "easeType",iTween.EaseType.linear,
			                                     "looptype",iTween.LoopType.pingPong));

		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
