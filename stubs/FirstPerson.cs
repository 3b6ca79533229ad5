// Stand-in for the first-person package the scripts were written against (not here): only the
// members they call. The player takes damage, ends the mission at 0 and feeds the scene's HealthText.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;
	public bool zoomed;
	public PlayerWeapons PlayerWeaponsComponent;
	public HealthText healthText;

	void Update() { if (healthText) healthText.healthGui = hitPoints; }

	public void ApplyDamage(float damage)
	{
		hitPoints -= damage;
		if (hitPoints <= 0) GameManager.GAME_OVER = true;
	}
}

public class PlayerWeapons : MonoBehaviour { public GameObject[] weaponOrder; public int currentWeapon; }
public class WeaponBehavior : MonoBehaviour { public float zoomFOV; }
public class InputControl : MonoBehaviour { }
