// stubs/UnityEngine.cs: a plain stand-in for the Unity engine, which can't be had here. It holds only the members
// that the game's scripts call and does their part for real: objects and components, engine messages, coroutines,
// invokes, game and real time, scene loads and PlayerPrefs. Engine is the stand-in's own frame loop, driven by the
// start in example/, which hands in the list of scenes and how each is built; no scene of the game is held here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

// A namespace without a type is not seen in another assembly, so each of the two only-named ones holds an empty one.
namespace UnityEngine.UI { class Named { } }

namespace UnityEngine.SceneManagement { class Named { } }

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		/// <summary>
		/// Unity sends Awake to a new MonoBehaviour during AddComponent; this stub does not, and
		/// Engine.Load sends it after the scene is built.
		/// </summary>
		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (var component in components.ToArray ())
				Engine.Message (component, methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds the angles as they are and never wraps them, unlike Unity, whose eulerAngles stay
		/// between 0 and 360.
		/// </summary>
		public void Rotate (float x, float y, float z)
		{
			eulerAngles.x += x;
			eulerAngles.y += y;
			eulerAngles.z += z;
		}
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run (routine);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Engine.Message (this, methodName, null));
		}

		public void Invoke (string methodName, float time)
		{
			StartCoroutine (Later (methodName, time));
		}

		IEnumerator Later (string methodName, float time)
		{
			yield return new WaitForSeconds (time);
			Engine.Message (this, methodName, null);
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	// The clocks add up frames of 1/60 s, which drift by far less than a microsecond: a wait ends within one of its end.
	public abstract class YieldInstruction
	{
		internal abstract bool keepWaiting { get; }
	}

	public class WaitForSeconds : YieldInstruction
	{
		readonly double end;

		public WaitForSeconds (float seconds)
		{
			end = Engine.time + seconds - 1e-6;
		}

		internal override bool keepWaiting { get { return Engine.time < end; } }
	}

	public class WaitForSecondsRealtime : YieldInstruction
	{
		readonly double end;

		public WaitForSecondsRealtime (float seconds)
		{
			end = Engine.realtime + seconds - 1e-6;
		}

		internal override bool keepWaiting { get { return Engine.realtime < end; } }
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		/// <summary>
		/// Prints the address instead of opening it, as Unity would.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void LoadLevel (string name)
		{
			LoadLevel (Array.IndexOf (Engine.scenes, name));
		}

		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}
	}

	// Kept in a plain text file in the working directory, a line "key=value" each, so that progress survives a restart.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values ()
		{
			if (values == null) {
				values = new Dictionary<string, int> ();
				if (File.Exists (file))
					foreach (var pair in File.ReadAllLines (file).Select (line => line.Split ('=')))
						values [pair [0]] = int.Parse (pair [1]);
			}
			return values;
		}

		public static int GetInt (string key)
		{
			int value;
			Values ().TryGetValue (key, out value);
			return value;
		}

		/// <summary>
		/// Writes the file on every change of value, unlike Unity, which keeps changes in memory
		/// until Save or quit.
		/// </summary>
		public static void SetInt (string key, int value)
		{
			int old;
			if (Values ().TryGetValue (key, out old) && old == value)
				return;
			values [key] = value;
			File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	// The stand-in's frame loop. A scene load builds the scene through the start's build, then sends Awake to each
	// component of its active objects in the order they were made, then Start, before the scene's first frame, as a
	// player sees it. Each frame sends Start to a component not yet started, then Update to each component of the
	// active objects, then runs the coroutines and invokes that are due, then a pending scene load.
	public static class Engine
	{
		public static string[] scenes;
		public static Action<int> build;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static int loadedLevel;
		internal static int pending = -1;
		internal static double time, realtime;
		static int frame;
		static readonly List<(IEnumerator body, int frame)> routines = new List<(IEnumerator, int)> ();

		public static string loadedScene { get { return scenes [loadedLevel]; } }

		public static void Load (int index)
		{
			objects.Clear ();
			routines.Clear ();
			pending = -1;
			loadedLevel = index;
			build (index);
			foreach (var behaviour in Behaviours ())
				Message (behaviour, "Awake", null);
			foreach (var behaviour in Behaviours ())
				Begin (behaviour);
		}

		public static void Frame (double seconds)
		{
			frame++;
			Time.deltaTime = (float)(seconds * Time.timeScale);
			foreach (var behaviour in Behaviours ()) {
				Begin (behaviour);
				Message (behaviour, "Update", null);
			}
			time += Time.deltaTime;
			realtime += seconds;
			foreach (var routine in routines.ToArray ()) {
				var wait = routine.body.Current as YieldInstruction;
				if (routine.frame < frame && (wait == null || !wait.keepWaiting)) {
					routines.Remove (routine);
					Run (routine.body);
				}
			}
			if (pending >= 0)
				Load (pending);
		}

		static MonoBehaviour[] Behaviours ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
		}

		static void Begin (MonoBehaviour behaviour)
		{
			if (!behaviour.started) {
				behaviour.started = true;
				Message (behaviour, "Start", null);
			}
		}

		internal static void Run (IEnumerator body)
		{
			if (body.MoveNext ())
				routines.Add ((body, frame));
		}

		// Engine messages reach a script's private methods by name, as Unity's do.
		internal static object Message (Component target, string name, object value)
		{
			var method = target.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return method.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}
}
