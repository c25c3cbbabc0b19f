// Stand-in for the Unity engine's built-in components that the scripts use: colliders, sprites,
// sound, particles and the camera. They hold state only; nothing is drawn or played.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Seconds since the last Play.
		/// </summary>
		public float time;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			time = 0;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		void Update ()
		{
			if (isPlaying)
				time += Time.deltaTime;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Camera : Behaviour
	{
		public float aspect;

		public static Camera main {
			get { return FindObjectsOfType<Camera> (false).FirstOrDefault (); }
		}

		/// <summary>
		/// The screen and the world share coordinates here: x and y pass through as they are.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}
}
