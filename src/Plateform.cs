/*
 * When a Roller-tagged collider enters the trigger, OnTriggerEnter sets End and starts SpawnTime.
 * After one second, SpawnTime shows SkipBtn and spawns a human and the enemies. Update then
 * destroys them once HumanAI.count reaches 8, and sets the static Over flag.
 */
using UnityEngine;
using System.Collections;

public class Plateform : MonoBehaviour 
{

	public GameObject Human, SpawnPoint, SkipBtn;
	public GameObject[] Enemy, EnemySpawn;
	private GameObject Spawn;
	private GameObject[] EnemyS;
	private bool End;
	public static bool Over= false;
	// Use this for initialization
	void Start () 
	{
		End = false;
		Over = false;
		HumanAI.count= 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// End keeps this branch from running before the Roller has arrived.
		if (HumanAI.count >=8 && End)
		{
			Destroy(Spawn);
			for(int i= 0; i< Enemy.Length; i++)
				Destroy(EnemyS[i]);
			Over = true;
			SkipBtn.SetActive (false);
		}
	}

	void OnTriggerEnter (Collider collider)
	{
		if (collider.gameObject.tag == "Roller")
		{
			End= true;
			HumanAI.count= 0;
			// There are only 8 slots, so Enemy must hold at most 8 entries and EnemySpawn at least
			// as many as Enemy.
			EnemyS = new GameObject[8];
			StartCoroutine (SpawnTime ());
		}
	}
	IEnumerator SpawnTime ()
	{
		yield return new WaitForSeconds (1.0f);
		SkipBtn.SetActive (true);
		Spawn = Instantiate (Human, SpawnPoint.transform.position, SpawnPoint.transform.rotation) as GameObject;
		for (int i = 0; i < Enemy.Length; i++) 
		{
			EnemyS [i] = Instantiate (Enemy [i], EnemySpawn [i].transform.position, EnemySpawn [i].transform.rotation) as GameObject;
		}
	}
}
