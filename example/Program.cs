// example/Program.cs: the start. It plays Unity's part on the stand-in in stubs/: it builds the game's scenes,
// loads the first one, then reads a player's commands from standard input, one a line, until the input ends.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The first scene is loaded before any command is read, so the first command already acts on the
// loading scene.
Host.Start ();
string line;
// ReadLine returns null only when the input ends; blank lines still reach Command, whose empty
// case ignores them.
while ((line = Console.ReadLine ()) != null)
	Host.Command (line);

public static class Host
{
	/// <summary>
	/// Waits are counted in whole frames of this length: "wait 0.5" is 0.5 / (1/60) = 30 frames,
	/// and "wait 0.01" gives 0.6, which rounds to 1.
	/// </summary>
	const double frame = 1.0 / 60;
	/// <summary>
	/// Fields with these names start hidden, so the scripts can show them later; every other
	/// GameObject field starts active.
	/// </summary>
	static readonly string[] inactive = { "advertisementpannel", "pausepanel", "failpannel", "completepannel", "text" };
	/// <summary>
	/// Entry i lists the scripts built for scene i of Engine.scenes, so both arrays must keep the
	/// same order and length.
	/// </summary>
	static readonly Type[][] scripts = {
		new[] { typeof (loading), typeof (rotation), typeof (loadcolider) },
		new[] { typeof (icons) },
		new[] { typeof (Car) },
		new[] { typeof (levelselection) },
		new[] { typeof (gameplay) },
	};

	public static void Start ()
	{
		Engine.scenes = new[] { "loading", "mainmenu", "carselection", "levelselection", "gameplay" };
		// Engine.Load calls this for every load, including those the scripts request through
		// Application.LoadLevel.
		Engine.build = Build;
		Engine.Load (0);
	}

	// One object per script, named after its class, and one for each of its public GameObject fields, handed in to it.
	static void Build (int index)
	{
		Console.WriteLine ("loaded " + Engine.scenes [index]);
		foreach (var type in scripts [index]) {
			var script = new GameObject (type.Name).AddComponent (type);
			foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.FieldType == typeof (GameObject))) {
				var child = new GameObject (field.Name);
				child.SetActive (!inactive.Contains (field.Name));
				field.SetValue (script, child);
			}
		}
	}

	public static void Command (string line)
	{
		// The line splits into at most two parts, for example "tap level12" into "tap" and
		// "level12", so an argument containing spaces stays whole.
		var words = line.Trim ().Split (' ', 2);
		var arg = words.Length > 1 ? words [1].Trim () : "";
		switch (words [0]) {
		case "wait":
			// A number that does not parse throws, and a zero or negative one runs no frame.
			for (var i = (int)Math.Round (double.Parse (arg, CultureInfo.InvariantCulture) / frame); i > 0; i--)
				Engine.Frame (frame);
			break;
		case "tap":
			var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			// Every component of every object, hidden or not, is searched in creation order for a
			// public parameterless method declared on its own class. The first match wins, and
			// DeclaredOnly keeps inherited members from counting as buttons.
			var button = Engine.objects.SelectMany (o => o.components)
				.Select (c => (script: c, method: c.GetType ().GetMethod (arg, flags, Type.EmptyTypes)))
				.FirstOrDefault (b => b.method != null);
			if (button.method == null) {
				Console.WriteLine ("no button " + arg);
				break;
			}
			button.method.Invoke (button.script, null);
			// The frame after the call runs any scene load that the button requested.
			Engine.Frame (frame);
			break;
		case "hit":
			// The trigger's object takes the argument as both name and tag, so a script can test
			// the tag.
			var trigger = new GameObject (arg) { tag = arg }.AddComponent (typeof (Collider));
			// Build names each script's object after its class, so only gameplay scripts get the
			// message; the copy guards against objects made while it is sent.
			foreach (var target in Engine.objects.Where (o => o.name == "gameplay").ToArray ())
				target.SendMessage ("OnTriggerEnter", trigger);
			break;
		case "complete":
			// Only the static flag is set; gameplay sees it on a later frame.
			gameplay.complete = true;
			break;
		case "scene":
			// The name must match exactly, and the load runs at once rather than at frame end.
			var index = Array.IndexOf (Engine.scenes, arg);
			if (index < 0)
				Console.WriteLine ("no scene " + arg);
			else
				Engine.Load (index);
			break;
		case "show":
			Console.WriteLine ("scene: " + Engine.loadedScene);
			Console.WriteLine ("timeScale: " + Time.timeScale.ToString (CultureInfo.InvariantCulture));
			Console.WriteLine ("active:" + string.Concat (Engine.objects.Where (o => o.activeInHierarchy).Select (o => " " + o.name)));
			// Only objects turned about z are listed, rounded to whole degrees.
			foreach (var o in Engine.objects.Where (o => o.transform.eulerAngles.z != 0))
				Console.WriteLine (o.name + " z: " + Math.Round (o.transform.eulerAngles.z));
			break;
		case "":
			break;
		default:
			Console.WriteLine ("no command " + words [0]);
			break;
		}
	}
}
