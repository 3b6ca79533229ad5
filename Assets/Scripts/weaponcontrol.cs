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
	private int i = 1;
	// Use this for initialization
	void Start ()
	{
		// perviouseWeaponbuttion shows first.
		perviouseWeaponbuttion.SetActive(true);
		NextWeaponbuttion.SetActive(false);
		i = 2;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The buttons swap once per tap, not every frame, so the one showing can be pressed.
		if (!Input.GetMouseButtonDown(0)) return;
		if (i == 1)
		{
			perviouseWeaponbuttion.SetActive(true);
			NextWeaponbuttion.SetActive(false);
			i++;
		}
		else if (i == 2)
		{
			NextWeaponbuttion.SetActive(true);
			perviouseWeaponbuttion.SetActive(false);
			i--;
		}
	}
}
