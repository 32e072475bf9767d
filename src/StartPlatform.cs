/*
 * Spawns the human and the enemies as soon as the scene starts. Update destroys them once
 * HumanAI.count reaches 8, and Skip forces that count.
 */
using UnityEngine;

public class StartPlatform : MonoBehaviour {

	// Use this for initialization
	public GameObject Human, SpawnPoint, SkipBtn;
	public GameObject[] Enemy, EnemySpawn;
	private GameObject Spawn;
	private GameObject[] EnemyS;
	void Start () 
	{
		SkipBtn.SetActive (true);
		// There are only 8 slots, so Enemy must hold at most 8 entries.
		EnemyS = new GameObject[8];
		HumanAI.count= 0;
		Spawn = Instantiate (Human, SpawnPoint.transform.position, SpawnPoint.transform.rotation) as GameObject;
		for(int i= 0; i< Enemy.Length; i++)
			EnemyS[i] = Instantiate (Enemy[i], EnemySpawn[i].transform.position, EnemySpawn[i].transform.rotation) as GameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (HumanAI.count >=8)
		{
			Destroy(Spawn);
			for(int i= 0; i< Enemy.Length; i++)
				Destroy(EnemyS[i]);
			
			SkipBtn.SetActive (false);
		}
	}
	
	public void Skip ()
	{
		// Setting the count to 8 makes the next Update take the cleanup branch.
		HumanAI.count = 8;
		SkipBtn.SetActive (false);
	}
}
