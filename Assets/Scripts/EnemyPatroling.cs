/*
 * Moves the agent around its waypoints at walk speed, stopping for five seconds at each one. When
 * EnemyAI2 calls Chasing, it runs toward the player instead. With no waypoints, it only fires the
 * idle2 animation trigger.
 */
using UnityEngine;

public class EnemyPatroling : MonoBehaviour {


	public Transform[] wavepoints;
	
	[HideInInspector]
	public int indexNo;
	public float timer;
	public Animator anim;

	public EnemyAI2 AI;
	public NavMeshAgent NavemashAG;

	public float walkSpeed;
	public float runSpeed;

	public Transform setDestiontoshoot;

	// Use this for initialization
	void Start () {
		NavemashAG = GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		indexNo = 0;
		timer = Time.time;
	}



	public void patroling(){

		if(wavepoints.Length > 0)
		{
			// Until timer passes, the enemy waits at the waypoint it just reached with the Walk
			// animation off.
			if(Time.time>timer)
			{




				anim.SetBool("Walk",true);
				NavemashAG.destination = wavepoints[indexNo].transform.position;
				NavemashAG.speed = walkSpeed;
				NavemashAG.stoppingDistance = 0.1f;
				// The height is ignored: the enemy's y is replaced by the waypoint's, so only
				// horizontal distance is measured against 0.1.
				if(Vector3.Distance(wavepoints[indexNo].transform.position,new Vector3(transform.position.x,wavepoints[indexNo].transform.position.y,transform.position.z)) < 0.1f )
				{
					// The index wraps around, so with 3 waypoints it goes from index 2 back to 0.
					indexNo = (indexNo +1) % wavepoints.Length;
					timer = Time.time + 5;

				}
			}else
			{
				anim.SetBool("Walk",false);
			}
			
			
		}else{

			anim.SetTrigger("idle2");


		}
		

		
	}


	public void Chasing(){
		// Reads the player through the AI reference, so AI must be assigned before chasing starts.
		NavemashAG.SetDestination(this.AI.Player.transform.position);
		anim.SetBool("run",true);
		NavemashAG.speed = runSpeed;
		
	}



	

}
