// Part of the stand-in of the Unity engine: a scene object holding a Transform and components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool keepOnLoad;
		readonly Transform ownTransform;
		static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			EngineHost.objects.Add(this);
		}

		/// <summary>
		/// Any string is taken here, while Unity throws when the tag is not defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts,
		/// which this does not.
		/// </summary>
		public void SetActive(bool value) { activeSelfFlag = value; }

		internal bool activeInHierarchy
		{
			get
			{
				for (Transform t = ownTransform; t != null; t = t.parentTransform)
					if (!t.gameObject.activeSelfFlag) return false;
				return true;
			}
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T AddComponent<T>() where T : Component { return (T)Add(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type type;
			if (!typesByName.TryGetValue(className, out type))
			{
				foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] all;
					try { all = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types; }
					foreach (Type t in all)
						if (t != null && !t.IsAbstract && t.Name == className && typeof(Component).IsAssignableFrom(t)) { type = t; break; }
					if (type != null) break;
				}
				if (type != null) typesByName[className] = type;
			}
			return type == null ? null : Add(type);
		}

		Component Add(Type type)
		{
			if (type == typeof(Transform)) return ownTransform;
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T found) return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T found) list.Add(found);
			return list.ToArray();
		}

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in EngineHost.objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy && PathMatches(go.transform, parts, rooted)) return go;
			return null;
		}

		static bool PathMatches(Transform t, string[] parts, bool rooted)
		{
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (t == null || t.gameObject.name != parts[i]) return false;
				t = t.parentTransform;
			}
			return !rooted || t == null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, where Unity throws an exception.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (GameObject go in EngineHost.objects)
				if (!go.destroyed && go.activeInHierarchy && go.tag == tag) list.Add(go);
			return list.ToArray();
		}

		public void SendMessage(string methodName) { Send(methodName, null, false); }
		public void SendMessage(string methodName, object value) { Send(methodName, value, true); }

		void Send(string methodName, object value, bool hasValue)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) EngineHost.Call(mb, methodName, value, hasValue, true);
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			destroyed = true;
			foreach (Transform child in ownTransform.children.ToArray()) child.gameObject.DestroyNow();
			foreach (Component c in components) c.destroyed = true;
			Transform p = ownTransform.parentTransform;
			if (p != null) p.children.Remove(ownTransform);
			EngineHost.objects.Remove(this);
		}
	}
}
