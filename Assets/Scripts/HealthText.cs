using UnityEngine;
using UnityEngine.UI;

public class HealthText : MonoBehaviour {
 
    public float healthGui;
	float btnHealthX;	float btnHealthY;
	float btnHealthWidth;	float btnHealthHeight;
	private float w,h;
	float newBarWidth;
	public Texture2D HealthBarBG;
	public Texture2D HealthBar;

	float MAX_HEALTH = 100.0f; //SETS A MAXIMUM HEALTH FOR PLAYER!

	/// <summary>
	/// Sizes are read once here, so later screen resizes aren't followed.
	/// </summary>
	void Start () {
		// Read screen size
		w = Screen.width;
		h = Screen.height;
		// Define button size
		btnHealthWidth = w * 0.3f;
		btnHealthHeight = h * 0.04f;
		// Subtracts half the bar's width so the bar is centred.
		btnHealthX = w * 0.5f - 0.5f * btnHealthWidth;
		btnHealthY = h * 0.01f;

	}
	
	void OnGUI () {

		if(MAX_HEALTH == 100.0f){ //IF MAX HEALTH EQUALS 100...
			// With a 300-wide background and health 100, the bar is 280.4 wide; starting 4% in, it
			// ends at 97.5% of the background.
			newBarWidth = (healthGui/100.0f) * btnHealthWidth/1.07f; //...THEN PLAYER BAR WIDTH FOLLOWS HEALTH PERCENTAGE
		}
		else{ //IF NOT EQUAL TO 100
			healthGui = MAX_HEALTH; //...THEN PLAYER HEALTH IS SET TO MAXHEALTH
			newBarWidth = (healthGui/100.0f) * btnHealthWidth/1.07f;
		}

		GUI.DrawTexture(new Rect(btnHealthX, btnHealthY , btnHealthWidth, btnHealthHeight), HealthBarBG);
		GUI.DrawTexture(new Rect((btnHealthX + 0.04f * btnHealthWidth), btnHealthY + btnHealthHeight * 0.45f, newBarWidth, (btnHealthHeight - btnHealthHeight * 0.75f)), HealthBar);

	}
}
