/*
 * Controls the in-level UI. It applies the saved sound setting and toggles the pause dialog on
 * Escape. Every frame it polls the global kill counters and game-over flag to show the
 * level-complete or failed screen. Pause and end screens freeze time with timeScale 0 and spawn
 * the ad prefab at most once until the game resumes. NextMission starts an async load of scene 0,
 * feeds its progress to the slider and saves how far the player has got.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gamePlayControl : MonoBehaviour {

	public GameObject levelcomplete;
	public GameObject levelfield;
	public GameObject pausedialog;
	public GameObject Game_Play_texturs;
	public GameObject Game_Play_controls;
	bool sowQuit;
	private bool pasueNotShow = true;
	public GameObject Loading;
	public  Slider slid;

	private AsyncOperation AYSOP;
	public GameObject restart;

	public  GameObject Admobe;
	/// <summary>
	/// Lets each pause or end screen spawn one ad. Resuming, by Escape or resumeButton, allows the next.
	/// </summary>
	bool showAdd = true;



		void Awake(){


		if(PlayerPrefs.GetInt("SOUND",1) == 0){
			AudioListener.pause = true;
		}else{
			AudioListener.pause = false;
		}
	}
	void OnApplicationPause(){
		if(PlayerPrefs.GetInt("SOUND",1) == 0){
			AudioListener.pause = true;
		}else{
			AudioListener.pause = false;
		}
	}
	// Use this for initialization
	void Start () {

		GoogleMobileAdsDemoScript.HideBanner ();
		pasueNotShow = true;
		showAdd = true;
	}
	
	
	// Update is called once per frame
	void Update () {

		// pasueNotShow goes false when the pause button or an end screen is open, so Escape can't
		// reopen or close those. resumeButton sets it back to true.
		if(Input.GetKeyDown(KeyCode.Escape)&& pasueNotShow)
		{
			// Each press flips the flag: odd presses pause and even presses resume.
			sowQuit=!sowQuit;
			print("working");




			print(sowQuit);
			if(sowQuit)
			{
				StartCoroutine(wait_for_secound());
				pausedialog.SetActive(true);
				Game_Play_texturs.SetActive(false);
				Game_Play_controls.SetActive(false);
					StartCoroutine(wait_for_secound());
				if(showAdd)
				{
						StartCoroutine(wait_for_secound());
					Instantiate(Admobe);
					showAdd = false;
					
				}




				Time.timeScale=0;

			}
			else
			{
				pausedialog.SetActive(false);
				Game_Play_texturs.SetActive(true);
				Time.timeScale=1;	
				Game_Play_controls.SetActive(true);
				// Resuming allows the next pause to spawn an ad again.
				showAdd = true;
			}
			
			
			
		}


		

		// Both counters are global and are checked every frame. Once they are equal, this block
		// runs every frame, and showAdd limits it to a single ad.
		if(GameManager.ENEMIES_KILLED == GameManager.ENEMIES_TO_BE_KILLED)
		{
			StartCoroutine(wait_for_secound());
			Game_Play_texturs.SetActive(false);
			levelcomplete.SetActive(true);
			Time.timeScale=0;
			Game_Play_controls.SetActive(false);
			pasueNotShow = false;
			StartCoroutine(wait_for_secound());
			if(showAdd)
			{
				
				StartCoroutine(wait_for_secound());
				Instantiate(Admobe);
				GoogleMobileAdsDemoScript.ShowBanner ();
				showAdd = false;
			}



		}
		// The failed screen is handled the same way as completion, with the banner shown before
		// the ad prefab.
		if(GameManager.GAME_OVER)
		{
			StartCoroutine(wait_for_secound());
			Game_Play_texturs.SetActive(false);
			levelfield.SetActive(true);
			levelfield.SetActive(true);
			Time.timeScale=0;
			Game_Play_controls.SetActive(false);
			pasueNotShow = false;
				StartCoroutine(wait_for_secound());
			if(showAdd)
			{
				GoogleMobileAdsDemoScript.ShowBanner ();
				Instantiate(Admobe);
				showAdd = false;
			}




		}


		// AYSOP is set only by NextMission. Its progress is clamped to the 0 to 1 range of the
		// slider.
		if(AYSOP != null)
		{
			slid.value = Mathf.Clamp01 (AYSOP.progress);
		}

	}





	public void HomeButton()

	{
		Application.LoadLevel(0);
		// timeScale is global and carries over scene loads, so it is reset here or the loaded
		// scene would start frozen.
		Time.timeScale = 1;
	}

	public void RestartButton(){
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
		
	}

	public void resumeButton()
	{
		Time.timeScale = 1;
		Game_Play_texturs.SetActive(true);
		pausedialog.SetActive(false);
		Game_Play_controls.SetActive(true);
		GoogleMobileAdsDemoScript.HideBanner ();
		showAdd = true;
		pasueNotShow = true;
		// Clearing sowQuit makes the next Escape press pause instead of resume.
		sowQuit = false;

	}


	public void PauseButton(){
		if(showAdd)
		{
			Instantiate(Admobe);
			showAdd = false;
			GoogleMobileAdsDemoScript.ShowBanner ();
		}
		// Blocks Escape while this dialog is open, so only resumeButton closes it.
		pasueNotShow = false;
		StartCoroutine(wait_for_secound());
		Game_Play_texturs.SetActive(false);

		Time.timeScale = 0;

		pausedialog.SetActive(true);

		Game_Play_controls.SetActive(false);



	}

	public void NextMission()

	{
		// Loads scene 0, the same scene HomeButton opens, and shows the loading panel whose slider
		// Update fills.
		AYSOP =  Application.LoadLevelAsync(0);
		Loading.SetActive(true);


		// Stores the highest index of a scene finished, so replaying an earlier mission keeps what is
		// unlocked. The menu compares this value against its unlock thresholds.
		PlayerPrefs.SetInt("next_level1",Mathf.Max(PlayerPrefs.GetInt("next_level1",1),Application.loadedLevel));
		PlayerPrefs.Save();
	}



IEnumerator wait_for_secound()
{
	yield return new WaitForSeconds(3.5f);
}



}
