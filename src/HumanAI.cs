/*
 * Holds only a shared static count, which Main prints after every command.
 */
using UnityEngine;

public class HumanAI : MonoBehaviour {
	public static int count;
}
