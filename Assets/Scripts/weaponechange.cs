/*
 * On start, finds the object tagged gun and takes its PlayerWeapons component. Pressing L then
 * sets currentWeapon to 3 and prints it.
 */
using UnityEngine;

public class weaponechange : MonoBehaviour {
    public PlayerWeapons playerWeapon;
    public Transform  PlayerWopenScripte;
	void Start () {
        PlayerWopenScripte = GameObject.FindGameObjectWithTag("gun").transform;
        playerWeapon = PlayerWopenScripte.GetComponent<PlayerWeapons>();
       
	}
	
	void Update () {

       if(Input.GetKeyDown(KeyCode.L))
        {
      playerWeapon.currentWeapon = 3;
        print(playerWeapon.currentWeapon);
        }
	}
}
