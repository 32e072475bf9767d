using UnityEngine;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine.UI;

public class SpeedLimit : MonoBehaviour {

	public Image FillOut;
	private float alpha;
	// Use this for initialization
	void Start () 
	{
		// GameOver is static, so it is cleared on every scene load.
		SplineController.GameOver= false;
		FillOut.CrossFadeAlpha (alpha, alpha, true);
	}
	
	// Update is called once per frame
	void Update () 
	{		
		if (SplineController.GameOver)
		{
			// Alpha is both target and duration. After 0.5 s, it fades toward 0.5 over 0.5 s,
			// ignoring timeScale.
			alpha+= Time.deltaTime;
			FillOut.CrossFadeAlpha (alpha, alpha, true);
		}
		
	}
}
