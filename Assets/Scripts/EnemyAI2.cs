/*
 * Runs a per-frame state machine for one enemy, driven by its distance to the player and the
 * boolean flags IsWalk, IsChasing and IsShooting. When the EnemyPatroling component has waypoints,
 * the enemy patrols, then chases, then shoots. Without waypoints it goes straight to shooting. The
 * EnemyShooting component reads these flags, the agent, Player and ShootDistance, and writes back
 * shootToOtherPoint and the agent's enabled state.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyAI2 : MonoBehaviour {


	public  NavMeshAgent NaveMash;
	public EnemyPatroling EnemPAtrol;
	public float ShootDistance;
	public  EnemyShooting enemyShoot;
	public float AttackRange;
	public LayerMask mask = 8192;

	[HideInInspector]
	public float PlayerDistance;
	[HideInInspector]
	public Transform Player;
	
	public bool IsWalk = true;
	[HideInInspector]
	public bool IsShooting;
	[HideInInspector]
	public bool IsChasing;
	[HideInInspector]
	public bool IsIdle_to_Shooot;
	[HideInInspector]
	public bool IsNotWavePoints;
	public int no;

	public InputControl fps;

	public float distansecalu;

	public Text  text;





	/// <summary>
	/// While true, the shooting state calls Fire. EnemyShooting clears it after noOfFires player
	/// hits and sets it again when the enemy reaches its next shoot waypoint.
	/// </summary>
	[HideInInspector]public bool shootToOtherPoint = true;



	
	
	void Start () {
		
		NaveMash = GetComponent<NavMeshAgent>();
		// Player is looked up by tag only when it is not assigned in the inspector.
		if(Player == null)
		{
			Player =  GameObject.FindGameObjectWithTag("Player").transform;
		}


		if(enemyShoot == null)
		{
			enemyShoot = GameObject.FindGameObjectWithTag("Flesh").GetComponent<EnemyShooting>();
		}

		// Starts true so that chasing is the first state entered once IsWalk turns false.
		IsChasing = true;

	}
	

	
	
	void Update () {




		PlayerDistance = Vector3.Distance(transform.position,Player.position);
		// The global hold flag only ever turns walking off; nothing in this method turns it back
		// on.
		if(GameManager.Fire_Hold)
		{
			IsWalk = false;
		}



		if(EnemPAtrol.wavepoints.Length != 0)
		{
			if(IsWalk)
			{
				EnemPAtrol.patroling();
			}
			else if(!IsWalk && IsChasing)
			{
				
				EnemPAtrol.Chasing();
				shootingDistance();
			}
			else if(!IsWalk && !IsChasing && IsShooting)
			{
					if(shootToOtherPoint)
					{
					enemyShoot.Fire();
					}else
					{
						enemyShoot.patroling();
					}



				
			}
			
		}






		// A stationary enemy shoots every frame that IsShooting is set and walking is off.
		if(EnemPAtrol.wavepoints.Length == 0)
		{
			StandAloneShooting();
			if(IsShooting && !IsWalk)
			{
				enemyShoot.shoot();
			}
		}
		
		
		
		
		
		
		
	}




	void ListenRAnge(){
		
		if(PlayerDistance < AttackRange)
		{
			IsWalk = false;
			IsChasing = true;
		}
	}

	void shootingDistance(){
		// Shooting begins at half the attack range, so an AttackRange of 20 switches from chasing
		// to shooting inside 10 units.
		ShootDistance = AttackRange/2;
		if(PlayerDistance < ShootDistance)
		{
			IsShooting = true;
			IsChasing = false;
		}
	}

	void StandAloneShooting()
	{
		// Because the range is set one unit above the current distance (for example 7 becomes 8),
		// the check below always passes and ShootDistance follows the player.
		AttackRange = PlayerDistance +1;
		if(PlayerDistance < AttackRange)
		{
			IsShooting = true;
			ShootDistance = AttackRange;

		}
	}

	/// <summary>
	/// Touching an object tagged ShootPoint skips the rest of the chase and starts shooting.
	/// </summary>
	void OnCollisionEnter(Collision coll){

		if(coll.gameObject.tag == "ShootPoint")
		{
			IsShooting = true;
			IsChasing = false;

		}

	}


}
