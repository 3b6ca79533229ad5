/*
 * Holds a WeaponBehavior and a Slider reference; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class messg : MonoBehaviour {

    public WeaponBehavior wpb;
    public Slider slider;
	void Start () {
        
	}
	
	void Update () {
        
	}
}
