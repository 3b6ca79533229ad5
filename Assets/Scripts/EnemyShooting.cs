/*
 * Handles an enemy's shooting on behalf of EnemyAI2. Fire calls shoot until noOfFires player hits
 * are counted, then re-enables the agent and hands control to patroling. patroling walks to the
 * next shoot waypoint and sets shootToOtherPoint again. shoot stops the agent, adds up frame time
 * and raycasts from eye height toward the player once per FireRate seconds. A hit on the player
 * applies damage, plays sound, emits particles and shows the muzzle flash. EnemyAI2 can also call
 * shoot directly for enemies that have no waypoints.
 */
using UnityEngine;

public class EnemyShooting : MonoBehaviour {

	public EnemyAI2 AI;
	private float ShootTime;
	public float FireRate;
	public Transform FirePoint;
	/// <summary>
	/// Local offset added to the enemy's position to get the ray origin, 2.6 units up and 0.25
	/// forward on world axes.
	/// </summary>
	Vector3 eyeHeight = new Vector3(0,2.6f,0.25f);
	public Transform LookAtPoint;
	public Vector3 lookhieght = new Vector3();
	RaycastHit enemyRecasthit;
	public int FireRaange;
	public Animator Anim;


	public FPSPlayer fpsPlayer;
	public int Damge;

	public AudioClip shootSound;
	public ParticleEmitter FireParticles;
	public Renderer FiremuzzleFlash;


	public Transform[] wavepoints;
	
	[HideInInspector]
	public int indexNo;
	private float timer;
	
	public int noOfFires = 1;

	/// <summary>
	/// Counts only raycasts that hit the player; Fire resets it to 0.
	/// </summary>
	private int hits;

	public float walkSpeed;
	public float runSpeed;
	public Transform setDestiontoshoot;
	
	// Use this for initialization
	void Start () {
		if(AI == null)
		{
			AI = GameObject.FindGameObjectWithTag("Flesh").GetComponent<EnemyAI2>();
		}
		if(Anim == null)
		{
			Anim = GetComponent<Animator>();
		}
		if(fpsPlayer == null)
		{
			fpsPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
		}
		if(FireParticles)
		{
			FireParticles.emit =false;
		}
		
		if(FiremuzzleFlash)
		{
			FiremuzzleFlash.enabled = false;
		}
		if(shootSound == null)
		{
			print("no sound attached");
		}
		
	}

	void Update () {
	
	}



	public void Fire()
	{
		
		// With noOfFires 1, Fire keeps calling shoot until one hit lands. The next call then
		// resets hits and switches the enemy to moving between shoot points.
		if(hits < noOfFires)
		{

			shoot();
		}else{
			hits = 0;
			AI.shootToOtherPoint = false;
			AI.NaveMash.enabled = true;
			FiremuzzleFlash.enabled = false;
		}
	}
	public void shoot(){

	




		
		
	
		
	
		if(AI.IsShooting){
			Anim.SetBool("shot",true);
			// Time adds up only while IsShooting is set, so a FireRate of 0.5 allows a raycast at
			// most every half second.
			ShootTime += Time.deltaTime;
			// The agent is turned off so the enemy stands still while shooting. Fire turns it back
			// on.
			AI.NaveMash.enabled = false;

			transform.LookAt(LookAtPoint);
			

			if(ShootTime >= FireRate)
			{
				AI.NaveMash.stoppingDistance = AI.ShootDistance;
				
				rigidbody.useGravity = true;
				rigidbody.constraints =  RigidbodyConstraints.FreezePosition;
				// The second assignment ORs rotation in, so both position and rotation stay
				// frozen.
				rigidbody.constraints |=  RigidbodyConstraints.FreezeRotation;
				
				transform.LookAt(LookAtPoint);
				
				// Aims from the eye position at the player's pivot.
				Vector3 direction = AI.Player.position - EyeHeightPosition();
				
				if(Physics.Raycast(EyeHeightPosition(),direction,out enemyRecasthit,FireRaange))
				{
					Anim.SetBool("shot",true);
					Debug.DrawLine(FirePoint.position, enemyRecasthit.point, Color.red);
					
					if(enemyRecasthit.collider.gameObject.tag == "Player" )
					{


						fpsPlayer.ApplyDamage(Damge);

						audio.clip = shootSound;
						audio.pitch = Random.Range( 1,1);
						audio.PlayOneShot (audio.clip, 0.99f);
						FireParticles.transform.position = enemyRecasthit.point;
						FireParticles.transform.rotation  = Quaternion.FromToRotation(Vector3.up, enemyRecasthit.normal);
						FireParticles.Emit ();
						
						FiremuzzleFlash.enabled = true;
						hits++;
					}
					else
					{
						// Returning here skips resetting ShootTime, so the next frame raycasts
						// again at once instead of waiting another FireRate.
						return;
					}
				}
				
				ShootTime = 0 ;
			}
			else{
				// Hides the flash between shots.
				FiremuzzleFlash.enabled = false;
			}
		}
	}
	
	public Vector3 EyeHeightPosition(){
		
		return transform.position + eyeHeight;
	}











	/// <summary>
	/// Works like EnemyPatroling's patrol but uses this component's own waypoints and pauses 2
	/// seconds. Reaching a waypoint sets shootToOtherPoint, so the enemy fires again there.
	/// </summary>
	public void patroling(){
		if(Time.time>timer)
		{
			Anim.SetBool("shot",false);

			AI.NaveMash.destination = wavepoints[indexNo].transform.position;
			AI.NaveMash.speed = walkSpeed;
			AI.NaveMash.stoppingDistance = 0.1f;
			if(Vector3.Distance(wavepoints[indexNo].transform.position,new Vector3(transform.position.x,wavepoints[indexNo].transform.position.y,transform.position.z)) < 0.1f )
			{
				indexNo = (indexNo +1) % wavepoints.Length;
				AI.shootToOtherPoint = true;
				timer = Time.time + 2;
				
			}
		}else
		{
			// Keeps the shooting pose while it waits at a waypoint.
			Anim.SetBool("shot",true);
		}
		
	}
}
