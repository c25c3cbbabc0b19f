// Stand-in for the Unity engine's UI Button: only the state that the scripts set and read.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
