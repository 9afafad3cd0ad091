/*
 * On start, plays a random Sounds clip unless muted, then spawns Num short-lived copies of Prefab
 * near the object. Each copy is scaled and given a random per-axis force within ±Force.
 */
using UnityEngine;

public class ExplosionObject : MonoBehaviour {
	public Vector3 Force;
	public GameObject Prefab;
	public int Num;
	
	public float LifeTimeObject=2;
	
	public AudioClip[] Sounds;
	
	public bool RandomScale;
	public int Scale=20;
	void Start ()
	{
		if(Sounds.Length>0){
		if(!mute.mute1)
		AudioSource.PlayClipAtPoint(Sounds[Random.Range(0,Sounds.Length)],transform.position);
		}
		
		if(Prefab)
		{
			for(int i=0; i<Num; i++)
			{
				// The integer ranges exclude their maximum, so the offsets span -1 to 0.9 on x and
				// z and -1 to 1.9 on y.
				Vector3 Pos=new Vector3(Random.Range(-10,10),Random.Range(-10,20),Random.Range(-10,10))/10;
				GameObject Cl=(GameObject)Instantiate(Prefab,transform.position+Pos,transform.rotation);
				Destroy(Cl,LifeTimeObject);
				
				float TheScale=Scale;
				if(RandomScale){
					TheScale=Random.Range(1,Scale);
				}
				// A scale of zero or below keeps the prefab's own scale.
				if(TheScale>0){
					Cl.transform.localScale=new Vector3(TheScale,TheScale,TheScale);
				}
				
				
				if(Cl.GetComponent<Rigidbody>())
				{
					Vector3 _Force=new Vector3(Random.Range(-Force.x,Force.x),
					                           Random.Range(-Force.y,Force.y),
					                           Random.Range(-Force.z,Force.z));
					Cl.GetComponent<Rigidbody>().AddForce(_Force);
				}
				
			}
			
			
		}
	}
}
