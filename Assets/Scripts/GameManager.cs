using UnityEngine;

/// <summary>
/// One in each mission scene. The counts start clean on every load; the wave scripts' Start may
/// set a target of their own.
/// </summary>
public class GameManager : MonoBehaviour {

	public static int ENEMIES_TO_BE_KILLED;
	public static int ENEMIES_KILLED;
	public static bool GAME_OVER;
	public static bool Fire_Hold;

	public int enemiesToBeKilled;

	void Awake () {
		ENEMIES_KILLED = 0;
		GAME_OVER = false;
		Fire_Hold = false;
		ENEMIES_TO_BE_KILLED = enemiesToBeKilled;
	}
}
