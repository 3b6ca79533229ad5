/*
 * Shows the zoom slider only while the FPSPlayer is zoomed. Its slider handler copies the slider
 * value into zoomFOV on the WeaponBehavior of the weapon at currentWeapon in the player's
 * weaponOrder.
 */
using UnityEngine;

using UnityEngine.UI;

public class Zoomhold : MonoBehaviour {
    public Slider sliderVAlues;
    public GameObject SliderObject;
    public FPSPlayer fps;
    public float sliderCurrentValue;
    public float slidernextvale;

	void Start () {
        slidernextvale = sliderVAlues.value + 1;
        print("kfjhjfjjfjfjfj" + slidernextvale);
	}
	
	public void slider () {
        fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = sliderVAlues.value;
	}
    void Update()
    {


        if(fps.zoomed)
        {
            SliderObject.SetActive(true);
        }
        else
        {
            SliderObject.SetActive(false);
        }
    }
}
