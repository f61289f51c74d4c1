// Part of the stand-in of the Unity engine: Component, Behaviour and MonoBehaviour, and the coroutine types.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		/// <summary>
		/// Read-only here, while Unity's Component.tag can also be set.
		/// </summary>
		public string tag { get { return go.tag; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }

		public Camera camera { get { return go.GetComponent<Camera>(); } }
		public Collider2D collider2D { get { return go.GetComponent<Collider2D>(); } }
		public GUIText guiText { get { return go.GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return go.GetComponent<GUITexture>(); } }
		public ParticleSystem particleSystem { get { return go.GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return go.GetComponent<Rigidbody2D>(); } }

		// Called on the fresh copy made by Instantiate.
		internal virtual void OnCopied() { }

		internal override void DestroyNow()
		{
			// A Transform is kept without a word here; Unity also refuses to destroy it but logs
			// an error.
			if (destroyed || this is Transform) return;
			destroyed = true;
			if (go != null) go.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public MonoBehaviour() { }

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.Start(this, routine); }

		public static void print(object message) { Debug.Log(message); }

		internal override void OnCopied() { started = false; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int lastStepFrame;
		internal bool done;
	}

	public sealed class WaitForEndOfFrame
	{
	}
}
