/*
 * Drives the level-select menu. It applies the saved SOUND setting to the audio listener on load
 * and when the app pauses or resumes. Saved progress decides which mission overlays hide their
 * buttons. Each level_N method starts an async load of the scene N places after the current one in
 * build order and shows the loading panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class funtionality : MonoBehaviour {


	private int Current_Level;
	public GameObject mission2_hover;
	public GameObject mission3_hover;
	public GameObject mission4_hover;
	public GameObject mission5_hover;
	private AsyncOperation AYSOP;

	public Slider SLID;
	public GameObject Loading;



	public GameObject MainMenuenuttons;
	public GameObject levels;
	
	void   Awake () {



		// SOUND defaults to 1, so audio plays unless it was saved as 0.
		if(PlayerPrefs.GetInt("SOUND",1) == 0){
			AudioListener.pause = true;
		}else{
			AudioListener.pause = false;
		}



		// Saved progress defaults to 1, so on first run only mission 1 is open. Mission N opens
		// once this is above N-1.
		Current_Level = PlayerPrefs.GetInt("next_level1",1);
		PlayerPrefs.Save();
		print(Current_Level);
		// For example, saved progress 3 hides the overlays for missions 2 and 3 and leaves
		// missions 4 and 5 covered.
		if(Current_Level >1){
			mission2_hover.SetActive(false);
		}else{mission2_hover.SetActive(true);}


	

		if(Current_Level >2){
			mission3_hover.SetActive(false);
		}else{mission3_hover.SetActive(true);}

		if(Current_Level >3){
			mission4_hover.SetActive(false);
		}else{mission4_hover.SetActive(true);}

		if(Current_Level >4){
			mission5_hover.SetActive(false);
		}else{mission5_hover.SetActive(true);}





	

	}

	void OnApplicationPause(){
		if(PlayerPrefs.GetInt("SOUND",1) == 0){
			AudioListener.pause = true;
		}else{
			AudioListener.pause = false;
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
			}





	public void level_1(){

	



	// From a menu at scene index 0, this loads scene 1; level_5 would load scene 5.
	Application.LoadLevelAsync(Application.loadedLevel+1);
		Loading.SetActive(true);



	}
	public void level_2(){
	
		Application.LoadLevelAsync(Application.loadedLevel+2);
		Loading.SetActive(true);
	}
	public void level_3(){
		Application.LoadLevelAsync(Application.loadedLevel+3);
		Loading.SetActive(true);
	}
	public void level_4(){
	
		
		Application.LoadLevelAsync(Application.loadedLevel+4);
		Loading.SetActive(true);
	}
	public void level_5(){
		
		Application.LoadLevelAsync(Application.loadedLevel+5);
		Loading.SetActive(true);
	}
	/// <summary>
	/// Swaps the level panel back for the main menu buttons.
	/// </summary>
	public void BackButton (){
		MainMenu.Quite = true;
	
		levels.SetActive (false);
			MainMenuenuttons.SetActive(true);

		
}

}
