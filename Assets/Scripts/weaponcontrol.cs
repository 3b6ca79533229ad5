using UnityEngine;
using UnityEngine.UI;

public class weaponcontrol : MonoBehaviour
{
	public GameObject NextWeaponbuttion;
	public GameObject perviouseWeaponbuttion; 
	public Texture txt;
	/// <summary>
	/// 1 shows perviouseWeaponbuttion on the next tap, 2 shows NextWeaponbuttion.
	/// </summary>
	private int buttonToShow = 1;
	// Use this for initialization
	void Start ()
	{
		// perviouseWeaponbuttion shows first.
		perviouseWeaponbuttion.SetActive(true);
		NextWeaponbuttion.SetActive(false);
		buttonToShow = 2;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The buttons swap once per tap, not every frame, so the one showing can be pressed.
		if (!Input.GetMouseButtonDown(0)) return;
		if (buttonToShow == 1)
		{
			perviouseWeaponbuttion.SetActive(true);
			NextWeaponbuttion.SetActive(false);
			buttonToShow++;
		}
		else if (buttonToShow == 2)
		{
			NextWeaponbuttion.SetActive(true);
			perviouseWeaponbuttion.SetActive(false);
			buttonToShow--;
		}
	}
}
