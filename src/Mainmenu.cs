/*
 * Runs the main menu: OnPlay shows the loading object and starts lvlmenu, which loads the
 * "LevelsMenu" scene by name. Escape toggles the quit panel, pausing Time.timeScale and muting
 * AudioListener while the panel is open. onyes quits.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class Mainmenu : MonoBehaviour
{
	public GameObject quitpanel;
	public GameObject loadingz;

	public void OnPlay()
	{
		loadingz.SetActive (true);
		StartCoroutine ("lvlmenu");
	}



	IEnumerator lvlmenu()
	{
		int i =0;
		{
			
			// The loop runs for i 0 through 30, so the loading object stays visible for 31 yields
			// of WaitForSeconds(0) before the scene load.
			while(i <= 30)
			{
				yield return new WaitForSeconds(0);
				i +=1;
			}
		}	
		
		SceneManager.LoadScene("LevelsMenu");
	}
	public void onyes()
	{
		Application.Quit();
	}


	/// <summary>
	/// Closes the quit panel and unpauses time and sound, as Escape does.
	/// </summary>
	public void onno()
	{
		quitpanel.SetActive (false);
		Time.timeScale=1;
		AudioListener.volume=1;

	}
	public void onrateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zennetro.airplane.pilotflight");
	}
	public void rollercoaster()
	{
	}
	public void gametruckcar()
	{
	}
	void Start()
	{

	}
	void Update()
	{
		
		if(Input.GetKeyDown(KeyCode.Escape) && quitpanel.activeSelf == false)
		{

			quitpanel.SetActive (true);
			Time.timeScale=0;
			AudioListener.volume=0;
				
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && quitpanel.activeSelf == true)

		{

			quitpanel.SetActive (false);
			Time.timeScale=1;
			AudioListener.volume=1;

		}
		
	}
}
