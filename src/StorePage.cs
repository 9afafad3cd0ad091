/*
 * Lays out a store screen of GUITexture buttons, sized against a 1280x800 reference, and slides
 * the five purchase buttons in with staggered iTween moves. Each click on a button plays a sound
 * unless muted and pulses the button that was hit. Only the home button navigates, by loading the
 * Menu scene; the purchase buttons just animate. Sizes are computed once in Start from the Screen
 * size at that moment.
 */
using UnityEngine;
using System;

public class StorePage : MonoBehaviour
{
	public GUITexture StoreBg;
	public GUITexture BuyNoadds;
	public GUITexture Buy3K;
	public GUITexture Buy6K;
	public GUITexture Buy8K;
	public GUITexture Buy10K;
	public GUITexture storeHome;
	
	/// <summary>
	/// This is the reference layout size: every size passed to GuiTextureSizerAnchorMidle is in
	/// these units and is scaled to the real screen.
	/// </summary>
	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;
	// Use this for initialization
	void Start ()
	{
		// Start dereferences all seven textures, so each must be assigned. As an example of the
		// scaling, 121x67 on a 1920x1080 screen becomes about 181.5x90.5 pixels.
		GuiTextureSizerAnchorMidle (storeHome, 100, 100);
		GuiTextureSizerAnchorMidle (StoreBg, 1180, 596);
		GuiTextureSizerAnchorMidle (BuyNoadds, 121, 67);
		GuiTextureSizerAnchorMidle (Buy3K, 121, 67);
		GuiTextureSizerAnchorMidle (Buy6K, 121, 67);
		GuiTextureSizerAnchorMidle (Buy8K, 121, 67);
		GuiTextureSizerAnchorMidle (Buy10K, 121, 67);
		
		// Each purchase button moves to y 0.2 over one second. The delays mirror around Buy6K
		// (0.4, 0.6, 0.8, 0.6, 0.4), so the middle button arrives last, at 1.8 s.
		iTween.MoveTo (BuyNoadds.gameObject,   iTween.Hash ("y", 0.2f, 
		                                                    "time", 1, 
		                                                    "delay", 0.4f
		                                                    ));
		iTween.MoveTo (Buy3K.gameObject,   iTween.Hash ("y", 0.2, 
		                                                "time", 1, 
		                                                "delay", 0.6f
		                                                ));
		iTween.MoveTo (Buy6K.gameObject,   iTween.Hash ("y", 0.2f, 
		                                                "time", 1, 
		                                                "delay", 0.8f
		                                                ));
		iTween.MoveTo (Buy8K.gameObject,   iTween.Hash ("y", 0.2f, 
		                                                "time", 1, 
		                                                "delay", 0.6f
		                                                ));
		iTween.MoveTo (Buy10K.gameObject,   iTween.Hash ("y", 0.2f, 
		                                                 "time", 1, 
		                                                 "delay", 0.4f
		                                                 ));
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The hit tests are independent ifs, so one press over overlapping rects triggers every
		// button it touches.
		if (Input.GetMouseButtonDown (0)) {
			// Unity's bool conversion also treats a destroyed button as absent, so its check is
			// skipped.
			if (BuyNoadds) {
				if (BuyNoadds.GetScreenRect ().Contains (Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
					}
					// Two chained tweens make the press pulse. The first drives the scale to
					// -0.02, -0.03 over 0.1 s, shrinking the button below its pixel inset. The
					// second, delayed 0.1 s, returns the scale to 0, where the inset alone sets
					// the size.
					iTween.ScaleTo (BuyNoadds.gameObject, iTween.Hash (
						"x", -0.02, 
						"y", -0.03,
						"time", 0.1, 
						"delay", 0, 
						"easetype", "easeOutQuint"));
					iTween.ScaleTo (BuyNoadds.gameObject, iTween.Hash (
						"x", 0, 
						"y", 0,
						"time", 0.1, 
						"delay", 0.1f, 
						"easetype", "easeOutQuint"));
				}
			}
			if (Buy3K) {
				if (Buy3K.GetScreenRect ().Contains (Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
					}
					iTween.ScaleTo (Buy3K.gameObject, iTween.Hash (
						"x", -0.02, 
						"y", -0.03,
						"time", 0.1, 
						"delay", 0, 
						"easetype", "easeOutQuint"));
					iTween.ScaleTo (Buy3K.gameObject, iTween.Hash (
						"x", 0, 
						"y", 0,
						"time", 0.1, 
						"delay", 0.1f, 
						"easetype", "easeOutQuint"));
				}
			}
			if (Buy6K) {
				if (Buy6K.GetScreenRect ().Contains (Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
					}
					iTween.ScaleTo (Buy6K.gameObject, iTween.Hash (
						"x", -0.02, 
						"y", -0.03,
						"time", 0.1, 
						"delay", 0, 
						"easetype", "easeOutQuint"));
					iTween.ScaleTo (Buy6K.gameObject, iTween.Hash (
						"x", 0, 
						"y", 0,
						"time", 0.1, 
						"delay", 0.1f, 
						"easetype", "easeOutQuint"));
				}
			}
			if (Buy8K) {
				if (Buy8K.GetScreenRect ().Contains (Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
					}
					iTween.ScaleTo (Buy8K.gameObject, iTween.Hash (
						"x", -0.02, 
						"y", -0.03,
						"time", 0.1, 
						"delay", 0, 
						"easetype", "easeOutQuint"));
					iTween.ScaleTo (Buy8K.gameObject, iTween.Hash (
						"x", 0, 
						"y", 0,
						"time", 0.1, 
						"delay", 0.1f, 
						"easetype", "easeOutQuint"));
				}
			}
			if (Buy10K) {
				if (Buy10K.GetScreenRect ().Contains (Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
					}
					iTween.ScaleTo (Buy10K.gameObject, iTween.Hash (
						"x", -0.02, 
						"y", -0.03,
						"time", 0.1, 
						"delay", 0, 
						"easetype", "easeOutQuint"));
					iTween.ScaleTo (Buy10K.gameObject, iTween.Hash (
						"x", 0, 
						"y", 0,
						"time", 0.1, 
						"delay", 0.1f, 
						"easetype", "easeOutQuint"));
				}
			}
			// storeHome is read without a null check, so it must stay assigned for every press.
			if (storeHome.GetScreenRect ().Contains (Input.mousePosition)) {
				if (!mute.mute1) {
					AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
				}
				Application.LoadLevel ("Menu");
			}
		}
	}
	//GUI Texture Resize
	void GuiTextureSizerAnchorMidle (GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Centers the texture on its position by offsetting the inset by half its scaled size on
		// each axis. For example, 100x100 on a 1280x800 screen gives a 100x100 inset at (-50,-50).
		// Width and height scale separately, so the aspect ratio follows the screen.
		guitextureName.pixelInset = new Rect (-(Screen.width * (textureWidth / buildTexPageWidth)) / 2, -(Screen.height * (textureHeight / buildTexPageHeight)) / 2,
		                                      Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
