/*
 * Sets this level's kill target to 14. At exactly 6 kills it shows a message once and freezes
 * time. activeEnemies unfreezes time and brings in the second wave.
 */
using UnityEngine;
using System.Collections;

public class Level_3th : MonoBehaviour {

	public GameObject TextToShow;

	bool shown;




	public GameObject _2ndwaveofEnemies;
	// Use this for initialization
	void Start () {	


		GameManager.ENEMIES_TO_BE_KILLED = 14;



	}
	
	// Update is called once per frame
	void Update () {

		// The shown flag makes sure the pause happens only once, even though the kill count stays
		// at 6 for many frames.
		if(GameManager.ENEMIES_KILLED == 6 && !shown)
		{
			TextToShow.SetActive(true);
			Time.timeScale = 0;
			shown = true;
		}
	}

	public void activeEnemies()
	{
		Time.timeScale = 1;
		_2ndwaveofEnemies.SetActive(true);
		TextToShow.SetActive(false);
	}

	IEnumerator Waite()
	{
		yield return new WaitForSeconds(0.5f);
	}


}
