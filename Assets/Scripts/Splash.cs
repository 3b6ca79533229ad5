using UnityEngine;

/// <summary>
/// The first scene. g counts seconds; AdmobInterstitial sets it past 8 once its ad shows, so the
/// menu follows at once.
/// </summary>
public class Splash : MonoBehaviour {

	public static float g;

	void Start () {
		// NextMission arrives here with time stopped.
		Time.timeScale = 1;
		g = 0;
	}

	void Update () {
		g += Time.deltaTime;
		if (g > 8)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
}
