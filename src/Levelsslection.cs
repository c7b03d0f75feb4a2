/*
 * Drives the level-select screen: on Start and every frame it hides the lock overlays in
 * LockedeBtn for the first "Unlocked" levels, a count read from PlayerPrefs. A button handler
 * turns the names "1" to "20" into the static LevelSelected, shows the loading overlay and starts
 * two coroutines in the same frame. The coroutine completeads calls the ads manager after 16
 * yields, and levelcallingz starts loading build index 3 after 41 yields. The back button loads
 * build index 1 with time unpaused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Levelsslection : MonoBehaviour
{
	/// <summary>
	/// Awake sets this to the component that woke most recently, and Instance returns it.
	/// </summary>
	private static Levelsslection instance;
	/// <summary>
	/// Static, so the value that ButtonClick sets stays in place after the scene load that
	/// levelcallingz starts. It is 0 until a button is pressed.
	/// </summary>
	public static int LevelSelected;

	public GameObject loadinglevelsscren;

	/// <summary>
	/// Index i is hidden once Unlocked reaches i+1. The loops read every index below Unlocked, so
	/// the array needs at least that many entries.
	/// </summary>
	[SerializeField]
	private GameObject[] LockedeBtn;

	public static Levelsslection Instance
	{
		get
		{
			return instance;
		}
	}

	void  Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
		loadinglevelsscren.SetActive (false);

	
	
		// Hides the locks of indices 0 through Unlocked-1, as the per-level checks below do.
		if(PlayerPrefs.GetInt ("Unlocked", 0) >= 1 )
		{
			for (int i =0 ; i <PlayerPrefs.GetInt ("Unlocked", 0) ; i++) {

			LockedeBtn[i].SetActive (false);
		

				
			}
		}

		// Each check hides index n-1 once Unlocked reaches n, for indices 0 to 18. With Unlocked =
		// 3, the first three checks pass and hide indices 0, 1 and 2, the same set the loop above
		// hides. GetInt with no default gives 0 for a missing key, so then nothing is hidden.
		if(PlayerPrefs.GetInt ("Unlocked") >= 1)
			LockedeBtn[0].SetActive (false);


		if(PlayerPrefs.GetInt ("Unlocked") >= 2)
			LockedeBtn[1].SetActive (false);

		if(PlayerPrefs.GetInt ("Unlocked") >= 3)
			LockedeBtn[2].SetActive (false);


		if(PlayerPrefs.GetInt ("Unlocked") >= 4)
			LockedeBtn[3].SetActive (false);


		if(PlayerPrefs.GetInt ("Unlocked") >= 5)
			LockedeBtn[4].SetActive (false);
		

		if(PlayerPrefs.GetInt ("Unlocked") >= 6)
			LockedeBtn[5].SetActive (false);
		


		if(PlayerPrefs.GetInt ("Unlocked") >= 7)
			LockedeBtn[6].SetActive (false);
		


		if(PlayerPrefs.GetInt ("Unlocked") >= 8)
			LockedeBtn[7].SetActive (false);
		

		if(PlayerPrefs.GetInt ("Unlocked") >= 9)
			LockedeBtn[8].SetActive (false);
		

		if(PlayerPrefs.GetInt ("Unlocked") >= 10)
			LockedeBtn[9].SetActive (false);


		if(PlayerPrefs.GetInt ("Unlocked") >= 11)
			LockedeBtn[10].SetActive (false);
		

		if(PlayerPrefs.GetInt ("Unlocked") >= 12)
			LockedeBtn[11].SetActive (false);
		

		if(PlayerPrefs.GetInt ("Unlocked") >= 13)
			LockedeBtn[12].SetActive (false);
		

		if(PlayerPrefs.GetInt ("Unlocked") >= 14)
			LockedeBtn[13].SetActive (false);
		
		
		
		if(PlayerPrefs.GetInt ("Unlocked") >= 15)
			LockedeBtn[14].SetActive (false);
		
		
		
		
		if(PlayerPrefs.GetInt ("Unlocked") >= 16)
			LockedeBtn[15].SetActive (false);
		
		
		
		if(PlayerPrefs.GetInt ("Unlocked") >= 17)
			LockedeBtn[16].SetActive (false);
		
		
		
		
		if(PlayerPrefs.GetInt ("Unlocked") >= 18)
			LockedeBtn[17].SetActive (false);
		
	
		if(PlayerPrefs.GetInt ("Unlocked") >= 19)
			LockedeBtn[18].SetActive (false);

	}
/// <summary>
/// Yields 41 times (i runs 0 through 40) on WaitForSeconds(0), so the loading overlay is on screen
/// first. It then starts an asynchronous load of build index 3 and calls HideBanner in the same
/// frame, before that load finishes.
/// </summary>
IEnumerator levelcallingz()
	{
		int  i =0;
		{
			
			while(i <= 40)
			{
				yield return new WaitForSeconds(0);
				i +=1;
			}
		}
		Application.LoadLevelAsync(3);
		
		AdsManager.Instance.HideBanner();

}
	/// <summary>
	/// Only the exact strings "1" to "20" do anything. Each match sets LevelSelected, shows the
	/// loading overlay and starts levelcallingz by name. Levels 1 to 6 always start completeads,
	/// and levels 1, 4, 5 and 6 also call HideBanner at once. Levels 7 to 20 start completeads only
	/// while "Removeads" is 0 or was never saved.
	/// </summary>
	public void ButtonClick(string btnname) {
		if (btnname == "1") {
			LevelSelected = 1;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			AdsManager.Instance.HideBanner();
			StartCoroutine("completeads");

		} else if (btnname == "2") {
			LevelSelected = 2;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			StartCoroutine("completeads");

		} else if (btnname == "3") {
			LevelSelected = 3;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			StartCoroutine("completeads");

		} else if (btnname == "4") {
			LevelSelected = 4;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			AdsManager.Instance.HideBanner();
			StartCoroutine("completeads");

		} else if (btnname == "5") {
				print(btnname);
			LevelSelected = 5;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			AdsManager.Instance.HideBanner();
			StartCoroutine("completeads");

		} else if (btnname == "6") {
			LevelSelected = 6;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			AdsManager.Instance.HideBanner();
			StartCoroutine("completeads");

		} else if (btnname == "7") {
			LevelSelected = 7;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "8") {
			LevelSelected = 8;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "9") {
			LevelSelected = 9;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "10") {
			LevelSelected = 10;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "11") {
			loadinglevelsscren.SetActive (true);
			LevelSelected = 11;
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "12") {
			LevelSelected = 12;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "13") 
		{
			LevelSelected = 13;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "14") {
			LevelSelected = 14;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "15") {
			LevelSelected = 15;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "16") {
			LevelSelected = 16;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "17") {
			LevelSelected = 17;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "18") {
			LevelSelected = 18;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} else if (btnname == "19") {
			LevelSelected = 19;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}
			

		} else if (btnname == "20") {
			LevelSelected = 20;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0 ) 		
			{
				StartCoroutine("completeads");
			}

		} 

}
/// <summary>
/// Started in the same frame as levelcallingz, this yields 16 times (k runs 0 through 15) against
/// that coroutine's 41, so both ads-manager calls happen before the level load begins.
/// </summary>
IEnumerator completeads()
{
	int k=0 ;
	while(k <= 15 )
	{
		yield return new WaitForSeconds(0);
		k +=1;
	}
	AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
	 
	AdsManager.Instance.HideBanner();

}
	public void bckbtnlvl(){
		// Time.timeScale is global and outlives the scene change, so it is reset to 1 here. The
		// lines after the load still run in this call.
		Application.LoadLevel(1);
		Time.timeScale=1;
		AdsManager.Instance.ShowSmartBannerAtTop();
		}
		// Update is called once per frame
		void  Update () {

	// Runs the same hide as in Start every frame, so the locks of indices 0 through Unlocked-1
	// are hidden if "Unlocked" rises while this screen is open.
	if(PlayerPrefs.GetInt ("Unlocked", 0) >= 1 )
	{
		// The bound is read from PlayerPrefs again on each pass, and the objects are set inactive
		// again every frame even when nothing has changed.
		for (int i =0 ; i <PlayerPrefs.GetInt ("Unlocked", 0) ; i++) {
			
		LockedeBtn[i].SetActive (false);
		
		
		}
	}
	
	}
}
