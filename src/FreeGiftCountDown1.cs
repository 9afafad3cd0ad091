/*
 * Runs the same per-second countdown as FreeGiftCountDown, shown in TimerGui. Its coroutine chain
 * never ends while the object lives, and at zero it starts a sixty-minute cycle and sets
 * FreeGiftWon2.
 */
using UnityEngine;
using System.Collections;

public class FreeGiftCountDown1 : MonoBehaviour {
	
	public TextMesh TimerText;
	public GUIText TimerGui;
	
	public float Minutes;
	public float Seconds = 0f;
	
	public static bool FreeGiftWon2;
	public static FreeGiftCountDown1 instance;
	
	// Use this for initialization
	void Start ()
	{
		// As in FreeGiftCountDown, only the first instance is kept; there is no stop flag.
		if (instance == null) 
			instance = this;
		else
			Destroy(gameObject);
		DontDestroyOnLoad(transform.gameObject);
		StartCoroutine(Wait());
		
	}
	
	
	void SetTimePos()
	{
		TimerGui.transform.position = new Vector3(0.76f, 0.7f, 0);
		
	}
	public void CountDown()
		
	{
		
		if (Seconds <= 0f) 
		{
			MinusMinute();
			Seconds = 60f;
			
		}
		if (Minutes >= 0)
		{
			MinusSeconds ();
			
		}
		// This resets to 60:00 after the tick has already shown 0:00. Nothing here sets
		// FreeGiftWon2 back to false.
		if (Minutes <= 0 && Seconds <= 0)
		{
			Debug.Log ("Time Up");
			Minutes = 60f;
			Seconds = 0f;
			FreeGiftWon2 = true;
		}
		
	}
	public void MinusMinute()
	{
		Minutes--;
		
		
	}
	
	public void MinusSeconds()
	{
		Seconds--;
		// This pads single-digit seconds, so 5 shows as M:05. The value 60 is never shown because
		// it is decremented before display.
		if (Seconds < 10) {
			TimerGui.text = Minutes + ":" + "0" + Seconds;
		}
		if (Seconds > 9) {
			TimerGui.text = Minutes + ":" + Seconds;
		}
	}
	
	public IEnumerator Wait()
	{
		yield return new WaitForSeconds (1);
		CountDown ();
		StartCoroutine (Wait ());
		
		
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
