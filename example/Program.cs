using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: loads level 0, then reads one command a line from standard input until it
/// ends, and runs frames for them. A name with spaces goes in double quotes.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		PlayerLoop.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A quoted run becomes one word without its quotes, so the line touch "Cow 2" saw
			// gives the words touch, Cow 2 and saw.
			string[] words = Regex.Matches (line, "\"([^\"]*)\"|\\S+").Select (m => m.Groups [1].Success ? m.Groups [1].Value : m.Value).ToArray ();
			try {
				if (words.Length > 0) {
					Run (words);
				}
			} catch (FormatException) {
				Console.WriteLine ("Not a number in: " + line);
			}
		}
	}

	static void Run (string[] words)
	{
		string command = words [0];
		if (command == "wait" && words.Length == 2) {
			// PlayerLoop.Run rounds seconds / 0.02 to whole frames, so 0.5 runs 25 frames and
			// 0.009 runs none.
			PlayerLoop.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
		} else if (command == "mouse" && words.Length == 3) {
			Input.mousePosition = new Vector3 (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture));
			// One frame lets Update read the new position.
			PlayerLoop.Frame ();
		} else if (command == "show" && words.Length == 2) {
			Show (words [1]);
		} else if (command == "send" && (words.Length == 3 || words.Length == 4)) {
			GameObject go = Active (words [1]);
			if (go != null) {
				int number;
				// With four words, "12" is sent as the int 12 and "1.5" as the string "1.5"; with
				// three words no argument is sent.
				object arg = words.Length < 4 ? null : int.TryParse (words [3], out number) ? (object)number : words [3];
				go.SendMessage (words [2], arg);
				PlayerLoop.Frame ();
			}
		} else if (command == "touch" && words.Length == 3) {
			Touch (words [1], words [2]);
		} else {
			// A known command with the wrong word count also lands here.
			Console.WriteLine ("Unknown command: " + string.Join (" ", words) + " (send, mouse, touch, wait, show)");
		}
	}

	/// <summary>
	/// The physics contact of two objects: each one's scripts get OnTriggerEnter with the other's
	/// collider, while both objects are active and both colliders are enabled.
	/// </summary>
	public static void Touch (string first, string second)
	{
		GameObject a = Active (first), b = Active (second);
		if (a == null || b == null) {
			return;
		}
		Collider ca = a.GetComponent<Collider> (), cb = b.GetComponent<Collider> ();
		if (ca == null || cb == null || !ca.enabled || !cb.enabled) {
			Console.WriteLine ("No contact: " + first + " and " + second + " need enabled colliders");
			return;
		}
		// DontRequireReceiver keeps SendMessage from logging when an object has no OnTriggerEnter.
		a.SendMessage ("OnTriggerEnter", cb, SendMessageOptions.DontRequireReceiver);
		b.SendMessage ("OnTriggerEnter", ca, SendMessageOptions.DontRequireReceiver);
		PlayerLoop.Frame ();
	}

	static GameObject Active (string name)
	{
		// Find matches the exact name among active objects only, so an inactive object is reported
		// as missing.
		GameObject go = GameObject.Find (name);
		if (go == null) {
			Console.WriteLine ("No active object named " + name);
		}
		return go;
	}

	static void Show (string name)
	{
		// Inactive objects are searched too, so their state can be printed; the first one with the
		// name is used.
		GameObject go = UnityEngine.Object.FindObjectsOfType<GameObject> (true).FirstOrDefault (o => o.name == name);
		if (go == null) {
			Console.WriteLine ("No object named " + name);
			return;
		}
		Transform t = go.transform;
		string text = name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + t.position + ", local " + t.localPosition + ", scale " + t.localScale;
		if (go.GetComponent<Drag> () != null) {
			text += ", draggable";
		}
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
		if (sprite != null) {
			text += ", sprite " + (sprite.enabled ? "shown" : "hidden") + " (order " + sprite.sortingOrder + ")";
		}
		Collider collider = go.GetComponent<Collider> ();
		if (collider != null) {
			text += ", collider " + (collider.enabled ? "on" : "off");
		}
		AudioSource audio = go.GetComponent<AudioSource> ();
		if (audio != null) {
			text += ", sound " + (audio.isPlaying ? "playing" : "stopped");
		}
		ParticleSystem particles = go.GetComponent<ParticleSystem> ();
		if (particles != null) {
			text += ", particles " + (particles.isPlaying ? "playing" : "stopped");
		}
		Button button = go.GetComponent<Button> ();
		if (button != null) {
			text += ", button " + (button.interactable ? "interactable" : "not interactable");
		}
		Console.WriteLine (text);
	}
}
