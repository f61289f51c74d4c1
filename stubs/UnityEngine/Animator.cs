// Part of the stand-in of the Unity engine: an animator; no animation is played, so its parameters go nowhere.
namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		public void SetBool(string name, bool value) { }
		public void SetFloat(string name, float value) { }
	}
}
