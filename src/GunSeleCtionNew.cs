/*
 * Runs a gun-picker screen that shows one gun model at a time, chosen by a 1-based Index that
 * mirrors the "gunIndex" preference. The prev and next buttons step Index and redraw the screen
 * through UpdateGun. UpdateGun reads "GunStatus"+Index to choose a buy, select or locked view, and
 * CheckStrengths scales four stat bars from parallel arrays. Buying spends "totalcoins" or opens
 * the store scene, and selecting stores a zero-based "SelectedGun" and loads level selection.
 * Update repaints the coin and cost labels every frame and dims the arrow at either end of the
 * range.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GunSeleCtionNew : MonoBehaviour {
    public Text CommingSoon;
    public GameObject[] guns;
	public Sprite ActiveGunDot,DectiveGundot;
	public Image nextBtn, prevBtn;
	public Button select,buy;
	public GameObject LockImg;
	/// <summary>
	/// 1-based position of the shown gun. Every array below is read at Index-1, so guns, gunCost,
	/// gunnames and the four strength arrays must each hold at least guns.Length entries.
	/// </summary>
	int Index;
	public Text CoinsAvailable,GunCostText;
    public int[] gunCost;
    public GameObject AvailCoinsDetails,gunDetails;
	public Image Bar1;
	public Image Bar2;
	public Image Bar3;
	public Image Bar4;
	/// <summary>
	/// Set by BuyGun just before it loads the store scene because coins fall short.
	/// </summary>
	public static bool isgunSelStore = false;
	public GameObject costdetails;
	/// <summary>
	/// Requests product 5 from Purchaser, then plays the click clip unless mute.mute1 is set. The
	/// clip plays at the "BGMusic" object's position, so that object must exist in the scene.
	/// </summary>
	public void UnlockAllGuns(){
		Purchaser.Instance.BuyProductID(5);
		if (!mute.mute1)
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
    print("unlockAll");
    }

    /// <summary>
    /// Display names read at Index-1. With 23 entries, a guns array longer than 23 would make
    /// UpdateGun throw.
    /// </summary>
    string[] gunnames = { "M116A4", "M116A2", "SR99D SNIPER RIFLE","SVD1 DRAGNOV","M400 SNIPER RIFLE","AW050 SNIPER RIFLE","M14A1 RIFLE","FA200","SCAR21","P900","M08 LMG","M08","M026 LSS","P07","SKORPIN 061","AUG S1","PARA1","M4","TAR 211","M1110 SAS","GM- 148 JAVELIN ","M0134A","M021 "};	
    public float[] strength1;
	public float[] strength2;
	public float[] strength3;
	public float[] strength4;
    public GameObject Mask, TopOBJ, DownOBJ, MiddleOBJ, TotalCoins,GunCost,NextBtn,Buybutn;
    bool isnextClick = false;
     
    void Start () {
        dontDestroyMusic.instance.SceneChanged();
        // Restores normal time, because the Invoke delays used by the buttons count scaled time
        // and would never fire at 0.
        Time.timeScale = 1;
        // An unset preference reads as 0, so a first visit starts on gun 1.
        if (PlayerPrefs.GetInt("gunIndex")==0)
        {
            PlayerPrefs.SetInt("gunIndex", 1);
        }
        Index = PlayerPrefs.GetInt("gunIndex");
        print(PlayerPrefs.GetInt("totalCoins"));
        // Gun 1 is always marked owned, so at least one gun can be selected.
        PlayerPrefs.SetInt("GunStatus" + 1, 1);
        CheckStrengths(Index);
        UpdateGun ();
		Glow1.SetActive (false);
		Glow2.SetActive (false);
		Glow3.SetActive (false);
		Glow4.SetActive (false);
		HandPont1.SetActive (false);
		HandPoint2.SetActive (false);
    }
	public GameObject Glow1, Glow2, Glow3, Glow4, HandPont1,HandPoint2;
	/// <summary>
	/// Highlight sequence: Glow1 shows for 2.5 s, then Glow3 and the first hand pointer stay on.
	/// </summary>
	IEnumerator DirectTOBuyGun(){
		Glow1.SetActive (true);
		yield return new WaitForSeconds (2.5f);
		Glow1.SetActive (false);
		Glow3.SetActive (true);
		HandPont1.SetActive (true);
	}
	public static bool canUpgradeGun = false;
	/// <summary>
	/// Clears the first step and shows Glow2 for 2.5 s, then shows Glow4 with the second pointer
	/// for 1 s before hiding both.
	/// </summary>
	IEnumerator DirectTOBuyGun2(){
		HandPont1.SetActive (false);
		Glow3.SetActive (false);
		Glow2.SetActive (true);
		yield return new WaitForSeconds (2.5f);
		HandPoint2.SetActive (true);
		Glow2.SetActive (false);
		Glow4.SetActive (true);
		yield return new WaitForSeconds (1);
		HandPoint2.SetActive (false);
		Glow4.SetActive (false);
	}
    /// <summary>
    /// Each bar's x scale is set to the stat value, so 1 keeps the bar's authored width and 0.5
    /// halves it. The index argument is 1-based.
    /// </summary>
    void CheckStrengths(int index)
    {
        Bar1.transform.localScale=(new Vector3(strength1[index-1],1,1));
		Bar2.transform.localScale=(new Vector3(strength2[index-1],1,1));
		Bar3.transform.localScale =(new Vector3(strength3[index-1],1,1));
		Bar4.transform.localScale =(new Vector3(strength4[index-1],1,1));
    }
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
				}
		// Refreshed every frame, so a purchase in BuyGun shows up without a separate redraw call.
		CoinsAvailable.text = PlayerPrefs.GetInt ("totalcoins").ToString ();
		GunCostText.text = gunCost [Index-1].ToString();
		if (Input.GetMouseButtonDown (0)) {
		}
		
		// The next arrow fades to 20% alpha on the last gun. For example, with 23 guns, Index 23
		// dims it and Index 22 restores full opacity.
		if (Index == guns.Length){
			Color c = nextBtn.color;
			c.a = 0.2f;
			nextBtn.color = c;}
		else if(Index <guns.Length)
		{
			Color c = nextBtn.color;
			c.a =1;
			nextBtn.color = c;
		}
		if (Index ==1) {
			Color c = prevBtn.color;
			c.a = 0.2f;
			prevBtn.color = c;
		}
		else if (Index>1){
			Color c = prevBtn.color;
			c.a = 1;
			prevBtn.color = c;
		}
	}
	public Text GunName;
	/// <summary>
	/// Hides every model and shows guns[Index-1]. Status 0 shows buy and cost with the lock, 1
	/// shows select without the lock, and any other value hides both buttons, the cost and
	/// costdetails but keeps the lock.
	/// </summary>
	void UpdateGun(){
        CheckStrengths(Index);
        // Turned back on at each call because the last branch below hides it.
        costdetails.gameObject.SetActive(true);
		hideAllGuns ();
		guns[Index-1].SetActive(true);
		if (PlayerPrefs.GetInt ("GunStatus" + Index) == 0) {
			
			buy.gameObject.SetActive (true);
            GunCost.SetActive(true);

			select.gameObject.SetActive (false);
			LockImg.gameObject.SetActive (true);
		} else if (PlayerPrefs.GetInt ("GunStatus" + Index) == 1) {
			buy.gameObject.SetActive (false);
            GunCost.SetActive(false);

			select.gameObject.SetActive (true);
			LockImg.gameObject.SetActive (false);
		}else{
			buy.gameObject.SetActive (false);
            GunCost.SetActive(false);

            select.gameObject.SetActive (false);
			LockImg.gameObject.SetActive (true);
            costdetails.gameObject.SetActive(false);
		}
		GunName.text = gunnames [Index - 1];
	}
	public GameObject UEPage;
	bool checkislockactive;
	public void hideAllGuns(){
	    for (int i=0;i<guns.Length;i++){
			guns[i].SetActive(false);
		}
    }
	
	public void GoHome(){
		if (!mute.mute1)
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		// Invoke finds the method by its string name, so renaming LoadMenu breaks this call
		// without a compile error.
		Invoke ("LoadMenu", 0.3f);
	}
    public void goPrevGun () {
		if (!mute.mute1)
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
	    // Keeps Index at 1 or more. The preference shifts by the same step, so it stays equal to
	    // Index, which Start seeded from it.
	    if (Index>1){
		    Index--;
			PlayerPrefs.SetInt("gunIndex",PlayerPrefs.GetInt("gunIndex")-1);
		    UpdateGun();
	    }
    }
    public void goNextGun () {
		if (!mute.mute1)
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
	    // Stops at guns.Length, the last valid 1-based position.
	    if (Index<guns.Length){
		    Index++;
			PlayerPrefs.SetInt("gunIndex",PlayerPrefs.GetInt("gunIndex")+1);
		    UpdateGun();
	    }
    }
	public void selectGun(){
		if (!mute.mute1)
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
		// Only owned guns can be picked. SelectedGun is stored zero-based, so gun 3 is saved as 2.
		if (PlayerPrefs.GetInt ("GunStatus" + Index) == 1) {
			PlayerPrefs.SetInt("SelectedGun",Index-1);
				Invoke("loadLevelSelection",0.01f);
		}
	}
	public void BuyGun(){
		if (!mute.mute1)
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
		// Example: 5000 coins and a cost of 3000 mark the gun owned, leave 2000 and redraw with
		// select showing. With 2000 coins, the store loads after 0.3 s instead.
		if (PlayerPrefs.GetInt("totalcoins")>=gunCost[Index-1]) {
			PlayerPrefs.SetInt("GunStatus" + Index, 1);
			PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - gunCost[Index - 1]);
			UpdateGun();
		} else {
				Invoke ("loadStore", 0.3f);
				isgunSelStore = true;
			}
	}
	public void loadStore(){
		Application.LoadLevel ("StoreNew");
	}
	void loadLevelSelection(){
			Application.LoadLevel ("LevelSelectionNew");
		}
	void LoadMenu(){
		  Application.LoadLevel("MenuNew");
	  }
	public void FreeCoins()
	{
		Debug.Log("Free Coins");
		AdsManager.Instance.ShowRewardedVideo (RewardType.Coins);
	}
}
