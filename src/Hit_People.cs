/*
 * Handles a bullet hitting a person: spawns RedBlood offset 1 up and -1 in z from the hit object,
 * plays one death reaction chosen by the root object's components, removes the bullet and loads
 * the levelFail scene after 2 s.
 */
using UnityEngine;

public class Hit_People : AS_BulletHiter
{	
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		 Instantiate(Resources.Load("RedBlood"), hit.transform.position + new Vector3(0, 1, -1), Quaternion.identity);	
		// The checks run in order, so a ragdoll takes priority over both animation cases.
		if(RootObject.GetComponent<RagdollScript>()) {
			RootObject.SendMessage("EnableRagdoll");
		}		
		else if (RootObject.GetComponent<CharacterAnimation>()) {
			Debug.Log ("HitPpl" + RootObject.name);
			charAnim = RootObject.GetComponent<Animator>();
			CharacterAnimation charAn = RootObject.GetComponent<CharacterAnimation> ();
			if (charAn.rightSit) {
				charAnim.SetBool ("SitDie1", true);
			} else {
				charAnim.SetBool ("death", true);
			}
		}
		
		else if(RootObject.GetComponent<MainCharActions>()){
			
			charAnim = RootObject.GetComponent<Animator> ();
			charAnim.SetTrigger("Transit");
			charAnim.SetBool("SitDie1", true);
		}
		
		Destroy(bullet);
		
				
		Invoke("levelFail",2);
	}
	
	void levelFail(){
		
		Application.LoadLevel("levelFail");
	}
	
	private Animator charAnim;
}
