// Part of the stand-in of the Unity engine: the base of every engine object (lifetime, Destroy, Instantiate).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Instantiate here starts from MemberwiseClone, so a copy keeps every field of a component,
	/// including private and non-serialized ones, where Unity's Instantiate carries over only
	/// serialized fields. References into the copied hierarchy are remapped only in fields declared
	/// directly on MonoBehaviour subclasses and in their arrays and List&lt;T&gt; values. Unity
	/// also remaps references held in nested serializable classes and in built-in components.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !Alive(a), bNull = !Alive(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return Alive(o); }

		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

		public static void Destroy(Object obj) { if (Alive(obj)) EngineHost.endOfFrameDestroys.Add(obj); }

		public static void Destroy(Object obj, float t)
		{
			if (Alive(obj)) EngineHost.timedDestroys.Add(new KeyValuePair<Object, double>(obj, Time.gameTime + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (target is Component c) go = c.gameObject;
			if (!Alive(go)) return;
			Transform t = go.transform;
			while (t.parentTransform != null) t = t.parentTransform;
			t.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			return Copy(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Copy(original, true, position, rotation);
		}

		// Done now (not at end of frame): used by Frame, LoadScene and Reset.
		internal virtual void DestroyNow() { destroyed = true; }

		internal virtual Object ShallowCopy() { return (Object)MemberwiseClone(); }

		static Object Copy(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (!Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (comp != null) go = comp.gameObject;
			if (go == null)
			{
				Object plain = original.ShallowCopy();
				plain.name = original.name + "(Clone)";
				return plain;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(go, null, map);
			copy.name = go.name + "(Clone)";
			Transform src = go.transform, dst = copy.transform;
			dst.localPosition = place ? position : src.position;
			dst.localRotation = place ? rotation : src.rotation;
			foreach (object made in map.Values)
				if (made is Component c && !(c is Transform)) Remap(c, map);
			if (comp == null) return copy;
			object result;
			return map.TryGetValue(comp, out result) ? (Object)result : null;
		}

		static GameObject CopyTree(GameObject go, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(go.name);
			copy.tag = go.tag;
			copy.layer = go.layer;
			copy.activeSelfFlag = go.activeSelfFlag;
			map[go] = copy;
			Transform t = copy.transform;
			map[go.transform] = t;
			t.localPosition = go.transform.localPosition;
			t.localRotation = go.transform.localRotation;
			t.localScale = go.transform.localScale;
			if (parent != null) { t.parentTransform = parent; parent.children.Add(t); }
			foreach (Component c in go.components.ToArray())
			{
				if (c is Transform || c.destroyed) continue;
				Component componentCopy = (Component)c.ShallowCopy();
				componentCopy.gameObject = copy;
				componentCopy.OnCopied();
				copy.components.Add(componentCopy);
				map[c] = componentCopy;
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (!child.destroyed) CopyTree(child.gameObject, t, map);
			return copy;
		}

		// Fields of script types that refer to the original hierarchy now refer to the copy; arrays and lists are copied.
		static void Remap(Component c, Dictionary<object, object> map)
		{
			if (!(c is MonoBehaviour)) return;
			for (Type type = c.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(c);
					if (v == null) continue;
					object mapped;
					if (map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
					else if (v is Array arr)
					{
						Array arrayCopy = (Array)arr.Clone();
						if (arrayCopy.Rank == 1)
							for (int i = 0; i < arrayCopy.Length; i++)
							{
								object e = arrayCopy.GetValue(i);
								if (e != null && map.TryGetValue(e, out mapped)) arrayCopy.SetValue(mapped, i);
							}
						f.SetValue(c, arrayCopy);
					}
					else if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
					{
						IList listCopy = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in list) listCopy.Add(e != null && map.TryGetValue(e, out mapped) ? mapped : e);
						f.SetValue(c, listCopy);
					}
				}
			}
		}
	}
}
