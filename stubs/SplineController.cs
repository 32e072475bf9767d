// Stand-in for the Curvy Splines controller that moves the roller along its track: it raises
// GameOver when the roller goes too fast.
using UnityEngine;

namespace FluffyUnderware.Curvy.Controllers
{
	public class SplineController : MonoBehaviour
	{
		public static bool GameOver;
	}
}
