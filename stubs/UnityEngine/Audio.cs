// Part of the stand-in of the Unity engine: audio clips and sources (they hold values; no sound).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		internal int freq;
		internal float seconds;

		internal AudioClip() { }

		public int frequency { get { return freq; } }
		public float length { get { return seconds; } }
	}

	public sealed class AudioSource : Behaviour
	{
		internal bool playing;
		internal ulong playDelay;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public float time { get; set; }
		public bool loop { get; set; }
		public float pan { get; set; }
		public float maxDistance { get; set; } = 500f;
		public float dopplerLevel { get; set; } = 1f;

		public void Play() { playing = true; playDelay = 0; }
		public void Play(ulong delay) { playing = true; playDelay = delay; }
	}
}
