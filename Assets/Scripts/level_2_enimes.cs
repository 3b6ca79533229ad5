/*
 * Sets the level's kill target to 13. When GameManager reports exactly 5 kills, it shows the
 * wave-clear panel and freezes time. The panel's button handler restores time, enables the second
 * wave and hides the panel.
 */
using UnityEngine;
using System.Collections;

public class level_2_enimes : MonoBehaviour {

    public GameObject _2ndWaveOfEnemies;

    public GameObject ClearWavePananal;

    private bool win;


    void Start () {
        GameManager.ENEMIES_TO_BE_KILLED = 13;
    }
	
	void Update () {
        if (GameManager.ENEMIES_KILLED == 5 && !win)
        {
            ClearWavePananal.SetActive(true);
            // Keeps the panel from reappearing on later frames while the count is still 5.
            win = true;
            Time.timeScale = 0;
        }
	}
    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.3f);
    }

    public void _2ndwavebutton()
    {
        print("Working");
        Time.timeScale = 1f;
        _2ndWaveOfEnemies.SetActive(true);
        ClearWavePananal.SetActive(false);
    }
}
