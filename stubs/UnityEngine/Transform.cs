// Part of the stand-in of the Unity engine: position, rotation, scale and the parent/child tree.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Quaternion localRotation = Quaternion.identity;

		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		internal Vector3 lossyScale
		{
			// Scales multiply per axis and ignore parent rotations, so under rotated parents this
			// differs from Unity's lossyScale.
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return localPosition;
				Transform p = parentTransform;
				return p.position + p.rotation * Vector3.Scale(p.lossyScale, localPosition);
			}
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Transform p = parentTransform;
				localPosition = Vector3.Unscale(Quaternion.Inverse(p.rotation) * (value - p.position), p.lossyScale);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }

		public Vector3 right { get { return rotation * new Vector3(1f, 0f, 0f); } }

		// Keeps the world position, rotation and (axis-aligned) scale, as Unity's parent setter does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Only self-parenting is refused; a descendant is accepted and makes a cycle,
				// which Unity refuses.
				if (ReferenceEquals(value, parentTransform) || ReferenceEquals(value, this)) return;
				Vector3 worldPos = position, worldScale = lossyScale;
				Quaternion worldRot = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = worldPos;
				rotation = worldRot;
				localScale = value == null ? worldScale : Vector3.Unscale(worldScale, value.lossyScale);
			}
		}

		public int childCount { get { return children.Count; } }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
