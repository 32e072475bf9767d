/*
 * Every frame, keeps the AudioSource playing the environment clip while the "Sound" preference is
 * 1, and stops it otherwise.
 */
using UnityEngine;

public class soundEffect : MonoBehaviour 
{
	// Use this for initialization
	public AudioClip enviroment;

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// A missing key reads as 0, so sound stays off until it is set.
		if (PlayerPrefs.GetInt ("Sound") == 1)
		{
			if(!gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().clip = enviroment;
				gameObject.GetComponent<AudioSource>().Play ();
			}
		}
		else
		{
			if(gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().clip = enviroment;
				gameObject.GetComponent<AudioSource>().Stop ();
			}
		}
	}
}
