/*
 * Sets this level's kill target to 12. At exactly 5 kills it swaps the gameplay panels for a
 * wave-cleared panel and freezes time, once. _2ndwavebutton restores the panels, unfreezes time
 * and activates the second wave.
 */
using UnityEngine;

public class Level_6th : MonoBehaviour {

	public GameObject _2ndWaveOfEnemies;
	public GameObject ClearWavePananal;
	bool win;
	public GameObject controllPanel;
	public GameObject PlayPanel;
	// Use this for initialization
	void Start () {

		GameManager.ENEMIES_TO_BE_KILLED = 12;

	}
	
	// Update is called once per frame
	void Update () {



		if(GameManager.ENEMIES_KILLED == 5 && !win)
		{
			ClearWavePananal.SetActive(true);
			controllPanel.SetActive(false);
			PlayPanel.SetActive(false);
			win = true;
			Time.timeScale =0;
		}
	
	}

	public void _2ndwavebutton()
	{
		// Time must be restored here because the pause above set timeScale to 0.
		Time.timeScale = 1;
		_2ndWaveOfEnemies.SetActive(true);
		ClearWavePananal.SetActive(false);
		controllPanel.SetActive(true);
		PlayPanel.SetActive(true);
	}

}
