using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one world per process: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the example host does: levels come from the example's scene builders, and
/// frames, messages, the mouse and contacts go through the engine stand-in.
/// </summary>
static class Harness
{
	static Harness ()
	{
		Scenes.Register ();
	}

	public static GameManager Game {
		get { return GameManager.Instance; }
	}

	/// <summary>
	/// The jungle scene's script.
	/// </summary>
	public static Animal Scene {
		get { return Get<Animal> ("JungleScene"); }
	}

	public static bool Interactable (GameObject button)
	{
		return button.GetComponent<Button> ().interactable;
	}

	/// <summary>
	/// A fresh run: no objects and a blank GameManager, then the level is loaded and its first frame
	/// runs.
	/// </summary>
	public static void Load (int level)
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject> (true)) {
			UnityEngine.Object.Destroy (go);
		}
		foreach (FieldInfo field in typeof (GameManager).GetFields ()) {
			field.SetValue (Game, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
		}
		Application.LoadLevel (level);
		PlayerLoop.Frame ();
	}

	/// <summary>
	/// The object of that name, active or not.
	/// </summary>
	public static GameObject Go (string name)
	{
		return UnityEngine.Object.FindObjectsOfType<GameObject> (true).First (o => o.name == name);
	}

	public static T Get<T> (string name) where T : class
	{
		return Go (name).GetComponent<T> ();
	}

	public static void Send (string name, string method, object arg = null)
	{
		Go (name).SendMessage (method, arg);
		PlayerLoop.Frame ();
	}

	public static void Wait (float seconds)
	{
		PlayerLoop.Run (seconds);
	}

	/// <summary>
	/// Presses on the object where it stands and drags it to (x, y), without letting go.
	/// </summary>
	public static void Hold (string name, float x, float y)
	{
		Vector3 at = Go (name).transform.position;
		Input.mousePosition = new Vector3 (at.x, at.y);
		Send (name, "OnMouseDown");
		Input.mousePosition = new Vector3 (x, y);
		Send (name, "OnMouseDrag");
	}

	/// <summary>
	/// Drags the object to (x, y) and lets go.
	/// </summary>
	public static void Drop (string name, float x, float y)
	{
		Hold (name, x, y);
		Send (name, "OnMouseUp");
	}

	public static void Touch (string a, string b)
	{
		Program.Touch (a, b);
	}
}
