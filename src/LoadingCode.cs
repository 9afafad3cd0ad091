using UnityEngine;

public class LoadingCode : MonoBehaviour
{

	public GUITexture Propgressbar;
	public GUITexture loadBg;
	public GUIText LoadingPer;
	public GUIText DescriptionText;

	private float percent = 1f;
	private int buildTexPageWidth = 1280;
	private int buildTexPageheight = 800;
	private float textureWidth;
	private float textureHieght;

	/// <summary>
	/// LevelLoader sets this before it loads the loading scene.
	/// </summary>
	public static string LevelToGo;

	// Use this for initialization
	void Start ()
	{
		textureWidth = 400;

		textureHieght = 80;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A call is queued every frame. After the first second, percent rises by about one per frame.
		Invoke ("incrmentMethod", 1f);

		if (percent > 5.0f) {
			  // The bar width is percent of the scaled width. On a 1280-pixel screen at 50%,
			  // that is 1280*(382/1280)*0.5 = 191 pixels.
			  Propgressbar.pixelInset = new Rect (0, 0, (Screen.width) * ((textureWidth - 18) / (buildTexPageWidth)) * (percent / 100), Screen.height * ((textureHieght - 25) / buildTexPageheight));
		}

		loadBg.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHieght / buildTexPageheight));
		print (percent);
		LoadingPer.text = percent.ToString () + "%";




		LoadingPer.fontSize = Screen.width / 35;
		DescriptionText.fontSize = Screen.width / 25;
	}

	void incrmentMethod ()
	{
	
		if (percent < 100) {
			percent++;
		}
		// percent stops at 100, and the scene load is requested from then on.
		if (percent == 100) {
			Application.LoadLevel (LevelToGo);
		}



	}
}
