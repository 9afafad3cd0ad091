using UnityEngine;

/// <summary>
/// Inspector flags act as one-shot requests: each frame, every set flag fires the Transit trigger,
/// sets its matching animator bool to true and clears itself.
/// </summary>
public class MainCharActions : MonoBehaviour {
	private Animator CharAnim;
	public bool SitDie1;
	public bool sitIdle;
	public bool sitTwoHand;
	public bool IdleStand;

	// Use this for initialization
	void Start () {
		CharAnim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (sitIdle) {
			CharAnim.SetTrigger("Transit");
			// No bool is set back to false here, so earlier states stay true.
			CharAnim.SetBool ("SitIdle",true);
			sitIdle = false;


		}
		if (IdleStand) {
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool ("IdleStand",true);
			IdleStand = false;

		}

		if (sitTwoHand) {
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool ("twoHandSit",true);
			sitTwoHand = false;

		}
		if (SitDie1) {
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool ("SitDie1",true);
			SitDie1 = false;

		}
	}
}
