using UnityEngine;

/// <summary>
/// The first scene. timer counts seconds; AdmobInterstitial sets it past 8 once its ad shows, so
/// the menu follows at once.
/// </summary>
public class Splash : MonoBehaviour {

	public static float timer;

	void Start () {
		// NextMission arrives here with time stopped.
		Time.timeScale = 1;
		timer = 0;
	}

	void Update () {
		timer += Time.deltaTime;
		if (timer > 8)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
}
