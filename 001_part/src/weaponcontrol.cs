using UnityEngine;
using UnityEngine.UI;

public class weaponcontrol : MonoBehaviour
{
	public GameObject NextWeaponbuttion;
	public GameObject perviouseWeaponbuttion; 
	public Texture txt;
	/// <summary>
	/// Starting at 1 shows perviouseWeaponbuttion first.
	/// </summary>
	private int i = 1;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// i only alternates between 1 and 2, so the buttons swap every frame.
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
