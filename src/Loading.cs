/*
 * Holds only a static flag, which Main prints after every command and HomeLoadsTheMainMenu expects
 * to be set.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	public static bool Loading1;
}
