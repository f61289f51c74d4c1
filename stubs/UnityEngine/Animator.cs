// Part of the stand-in of the Unity engine: an animator that stores its bool parameters.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		internal Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public void SetFloat(string name, float value) { }

		internal override void OnCopied()
		{
			bools = new Dictionary<string, bool>(bools);
		}
	}
}
