// Stand-in for the Unity engine's scene loading. Scenes are the engine's: the host registers a
// builder for each level, which makes the objects that the scripts look up.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action> ();

		public static void Register (int buildIndex, Action build)
		{
			builders [buildIndex] = build;
		}

		public static void LoadScene (int buildIndex)
		{
			foreach (GameObject go in Object.FindObjectsOfType<GameObject> (true)) {
				if (go.transform.parent == null && !go.keptOnLoad)
					Object.Destroy (go);
			}
			builders [buildIndex] ();
			Debug.Log ("Loaded level " + buildIndex);
		}
	}
}
