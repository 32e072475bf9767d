// Stand-in for the Unity engine: only the members the scripts call. Engine plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)original;
			var copy = new GameObject (o.name + "(Clone)") { tag = o.tag };
			copy.components = o.components.Select (c => (Component)c.MemberwiseClone ()).ToList ();
			copy.components.ForEach (c => c.gameObject = copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes the object from the scene at once and does nothing for a component, unlike
		/// Unity, which destroys components too and delays destruction until the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) => Engine.objects.Remove (obj as GameObject);
	}

	public class GameObject : Object
	{
		public string tag;
		public bool activeSelf = true;
		internal List<Component> components = new ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform => GetComponent<Transform> ();
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component { public Vector3 position; public Quaternion rotation; }

	public struct Vector3 { }
	public struct Quaternion { }

	public class MonoBehaviour : Component { public void StartCoroutine (IEnumerator routine) => Engine.Run (routine); }

	public class Collider : Component { }
	public class ParticleSystem : Component { public float emissionRate; }
	public class AudioClip : Object { public float length; }

	public class AudioSource : Component
	{
		public AudioClip clip;
		float end;

		public bool isPlaying => Time.realtimeSinceStartup < end;
		public void Play () => end = Time.realtimeSinceStartup + clip.length;
		public void Stop () => end = 0;
	}

	public class WaitForSeconds (float seconds)
	{
		internal float seconds = seconds;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time, realtimeSinceStartup;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevelAsync (int index) => Engine.pending = Engine.levels[index];
		public static void LoadLevelAsync (string name) => Engine.pending = name;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Engine
	{
		public static string[] levels;
		public static Action<string> build;
		public static List<GameObject> objects = new ();
		internal static string pending;
		static List<(IEnumerator routine, float at)> waiting = new ();
		static HashSet<MonoBehaviour> started = new ();

		internal static void Run (IEnumerator routine)
		{
			// Each yield must give a WaitForSeconds; any other value, null included, throws here,
			// unlike Unity, which also accepts null and other yield instructions.
			if (routine.MoveNext ())
				waiting.Add ((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
		}

		public static void Frame (float seconds)
		{
			if (pending != null)
			{
				objects.Clear ();
				waiting.Clear ();
				started.Clear ();
				Application.loadedLevel = Array.IndexOf (levels, pending);
				build (pending);
				pending = null;
			}
			Time.realtimeSinceStartup += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = objects.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var s in scripts.Where (started.Add).ToList ())
				Call (s, "Start");
			foreach (var s in scripts)
				Call (s, "Update");
			foreach (var w in waiting.Where (w => w.at <= Time.time).ToList ())
			{
				waiting.Remove (w);
				Run (w.routine);
			}
		}

		public static void Send (GameObject target, string message, params object[] args)
		{
			foreach (var c in target.components)
				Call (c, message, args);
		}

		static void Call (object target, string message, params object[] args)
		{
			target.GetType ().GetMethod (message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (target, args);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		float from = 1, to = 1, start, duration;
		bool unscaled;

		float now => unscaled ? Time.realtimeSinceStartup : Time.time;
		public float alpha => duration > 0 ? from + (to - from) * Math.Min (1, (now - start) / duration) : to;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			from = this.alpha;
			to = alpha;
			this.duration = duration;
			unscaled = ignoreTimeScale;
			start = now;
		}
	}
}
