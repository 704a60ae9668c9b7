// Stand-in for the Unity engine (not the engine itself): Transform, the place of an object in its
// parent's space, with the world values worked out through the parents.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation, as in the engine.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Transform GetChild(int index) => children[index];

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.TransformPoint(localPosition);
			set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parent == null ? inParent : parent.TransformPoint(inParent);
		}

		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));

		internal Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 inParent = parent == null ? point : parent.InverseTransformPoint(point);
			Vector3 turned = Quaternion.Inverse(localRotation) * (inParent - localPosition);
			return new Vector3(turned.x / localScale.x, turned.y / localScale.y, turned.z / localScale.z);
		}

		/// <summary>Turns about the object's own axis.</summary>
		public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);

		public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
	}
}
