/*
 * Hides glass objects as the shared static hitCount rises: a count of 1 hides GalssesAvail[0], 2
 * hides [1] and 3 hides [2]. Awake resets the count to zero.
 */
using UnityEngine;

public class SpecialGlass : MonoBehaviour 
{
	public static int hitCount = 0;
	public Animator GirlAnim;
	public GameObject[] GalssesAvail;

	private void Awake()
	{
		SpecialGlass.hitCount = 0;
	}

	private void Update()
	{
		if (SpecialGlass.hitCount == 1 && this.GalssesAvail[0])
		{
			this.GalssesAvail[0].SetActive(false);
		}
		if (SpecialGlass.hitCount == 2 && this.GalssesAvail[1])
		{
			this.GalssesAvail[1].SetActive(false);
		}
		if (SpecialGlass.hitCount == 3 && this.GalssesAvail[2])
		{
			this.GalssesAvail[2].SetActive(false);
		}
	}
}
