/*
 * On start, plays a random Sounds clip unless muted, then applies explosion force to each
 * rigidbody found within Radius of the object.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	public int Force;
	public int Radius;
	public AudioClip[] Sounds;
	void Start ()
	{
		Vector3 pos=transform.position;
		Collider[] hits=Physics.OverlapSphere(pos,Radius);
		
		if(Sounds.Length>0){
		if(!mute.mute1)
		AudioSource.PlayClipAtPoint(Sounds[Random.Range(0,Sounds.Length)],transform.position);
		}
		
		foreach(Collider hit in hits)
		{
			if(hit.GetComponent<Rigidbody>())
			{
				hit.GetComponent<Rigidbody>().AddExplosionForce(Force,pos,Radius,3);	
			}
		}
	
	}
	

}
