/*
 * Handles the in-level pause and end-of-level buttons. Start resets game time and shows only the
 * pause button. Pause freezes the game and Resume unfreezes it. Restart and Home hide every panel,
 * set the shared Loading.Loading1 flag and load a scene asynchronously. Each of the four buttons
 * plays BtnPress through this object's AudioSource.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	
	// Use this for initialization
	public GameObject PauseBtn;
	public GameObject PauseMenu;
	public AudioClip BtnPress;
	
	public GameObject LevelFailed;
	public GameObject LevelComplete;
	
	void Start () {
	// Time scale persists across scene loads, so a Restart or Home issued while paused would
	// otherwise arrive frozen.
	Time.timeScale = 1f;
	Loading.Loading1 = false;
	PauseBtn.SetActive (true);
	PauseMenu.SetActive (false);
}

// Update is called once per frame
void Update () {
	}
	public void Pause()
	{
		PauseBtn.SetActive (false);
		PauseMenu.SetActive (true);
		
		gameObject.GetComponent<AudioSource>().clip = BtnPress;
		gameObject.GetComponent<AudioSource> ().Play ();
		// At 0, time-scaled movement and WaitForSeconds halt until Resume sets the scale back to
		// 1.
		Time.timeScale = 0f;
	}
	public void Resume()
	{
		PauseBtn.SetActive (true);
		PauseMenu.SetActive (false);
		
		gameObject.GetComponent<AudioSource>().clip = BtnPress;
		gameObject.GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1f;
	}
	
	public void Restart()
	{
		PauseBtn.SetActive (false);
		PauseMenu.SetActive (false);
		Loading.Loading1 = true;
		LevelFailed.SetActive (false);
		LevelComplete.SetActive (false);
		
		gameObject.GetComponent<AudioSource>().clip = BtnPress;
		gameObject.GetComponent<AudioSource> ().Play ();
		// Reloads the current scene by its build index.
		Application.LoadLevelAsync (Application.loadedLevel);
	}
	
	public void Home()
	{
		PauseBtn.SetActive (false);
		PauseMenu.SetActive (false);
		Loading.Loading1 = true;
		LevelFailed.SetActive (false);
		LevelComplete.SetActive (false);
		
		gameObject.GetComponent<AudioSource>().clip = BtnPress;
		gameObject.GetComponent<AudioSource> ().Play ();
		Application.LoadLevelAsync ("MainMenu");
	}
}
