/*
 * Starts the slider at 100, then copies the FPSPlayer's hitPoints into it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class healthbar : MonoBehaviour {

    public FPSPlayer FPSPlayerHealth;
    public Slider slid;

    public Text txt;
    

	void Start () {
        slid.value = 100;

	}
	
	void Update () {

        slid.value = FPSPlayerHealth.hitPoints;
	}
}
