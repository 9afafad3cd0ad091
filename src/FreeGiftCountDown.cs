/*
 * Counts a Minutes:Seconds timer down once a second through a coroutine that restarts itself, and
 * writes M:SS into TimerGui. At zero it resets to ten minutes and sets the static FreeGiftWon. The
 * first instance is kept across scene loads. StartCounter restarts the count at 10:00. StopCounter
 * zeroes the time and clears CanCount, so the chain ends at the next check.
 */
using UnityEngine;
using System.Collections;

public class FreeGiftCountDown : MonoBehaviour {

	public TextMesh TimerText;
	public GUIText TimerGui;

	public float Minutes;
	public float Seconds = 0f;

	public static bool FreeGiftWon;
	public static FreeGiftCountDown instance;
	bool CanCount;

	// Use this for initialization
	void Start ()
	{
		if (instance == null) 
			instance = this;
		else
			Destroy(gameObject);

		DontDestroyOnLoad(transform.gameObject);
		CanCount = true;
		StartCoroutine(Wait());
		
	}

	public void StartCounter()
	{
		Debug.Log("kkbkjb");
		CanCount = true;
		Minutes = 10f;
		Seconds = 0f;
		StopAllCoroutines ();
		StartCoroutine (Wait ());


	}
	public void StopCounter()
	{
		Debug.Log ("Stoped");
		if (CanCount == true) {
		
			Minutes = 0;
			Seconds = 0;
			CanCount = false;
		}
	}

	void SetTimePos()
	{
		TimerGui.transform.position = new Vector3(0.76f, 0.7f, 0);

	}
	public void CountDown()

	{
		
		// At 1:00 the minute rolls over to 0:60, and MinusSeconds then shows 0:59. From 0:01 the
		// tick shows 0:00, and the check below fires.
		if (Seconds <= 0f) 
		{
			MinusMinute();
			Seconds = 60f;
			
		}
		if (Minutes >= 0)
		{
			Debug.Log ("greater");
			MinusSeconds ();
			
		}
		if (Minutes <= 0 && Seconds <= 0)
		{
			Debug.Log ("Time Up");
			Minutes = 10f;
			Seconds = 0f;
			FreeGiftWon = true;
		}

	}
	public void MinusMinute()
	{
		Minutes--;

		
	}

	public void MinusSeconds()
	{
		Seconds--;
		if (Seconds < 10) {
			TimerGui.text = Minutes + ":" + "0" + Seconds;
		}
		if (Seconds > 9) {
			TimerGui.text = Minutes + ":" + Seconds;
		}
	}

	public IEnumerator Wait()
	{
		if (CanCount == true) {
			yield return new WaitForSeconds (1);
			CountDown ();
			StartCoroutine (Wait ());
		}

		yield break;
			

	}
	public void StopTimer()
	{
		Seconds = 0;
		Minutes = 0;
	}

	

	void ShowPopUp(){


		print("show pop up here");
	}

}
