/*
 * On a Roller-tagged collider entering, plays a splash clip and emits 500 particles per second,
 * then StopEmission zeroes emission after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class RollerCoaterEffectAll : MonoBehaviour 
{
	public AudioClip waterSplas;
	public ParticleSystem PS;
	// Use this for initialization
	void Start () 
	{
		PS.emissionRate = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter (Collider collider)
	{
		if (collider.gameObject.tag == "Roller")
		{
			gameObject.GetComponent<AudioSource>().clip = waterSplas;
			PS.emissionRate = 500;
			// Play is only called when the source is silent.
			if(!gameObject.GetComponent<AudioSource> ().isPlaying){
				gameObject.GetComponent<AudioSource> ().Play ();
			}
			StartCoroutine (StopEmission ());
		}
	}

	IEnumerator StopEmission ()
	{
		yield return new WaitForSeconds (1.5f);
		PS.emissionRate = 0;
	}
}
