// Stand-in for Unity's Transform (Unity can't run here): a place in the hierarchy with local position,
// rotation and scale; world position and rotation derive from the parents.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = parent;
            if (parent != null)
                parent.children.Add(this);
            // When worldPositionStays is true this stub keeps only the world position and rotation
            // and leaves localScale as it was, whereas Unity also changes the local scale so that
            // the world scale stays as near as it can.
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // A direct child by name (inactive ones too), or a "child/grandchild" path.
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
                if ((t = t.children.Find(c => c.name == part)) == null)
                    return null;
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
                child.parent = null;
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            point = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parentTransform == null ? point : parentTransform.TransformPoint(point);
        }

        Vector3 InverseTransformPoint(Vector3 point)
        {
            if (parentTransform != null)
                point = parentTransform.InverseTransformPoint(point);
            point = Quaternion.Inverse(localRotation) * (point - localPosition);
            return new Vector3(point.x / localScale.x, point.y / localScale.y, point.z / localScale.z);
        }

        // Turns by the Euler angles about the object's own axes.
        public void Rotate(Vector3 eulers)
        {
            localRotation = (localRotation * Quaternion.Euler(eulers)).normalized;
        }

        public void Rotate(float x, float y, float z)
        {
            Rotate(new Vector3(x, y, z));
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction != Vector3.zero)
                rotation = Quaternion.LookRotation(direction);
        }

        // Hands this transform's place, values and children over to its replacement (GameObject.AddComponent).
        internal void MoveTo(Transform other)
        {
            other.localPosition = localPosition;
            other.localRotation = localRotation;
            other.localScale = localScale;
            other.parentTransform = parentTransform;
            if (parentTransform != null)
                parentTransform.children[parentTransform.children.IndexOf(this)] = other;
            foreach (Transform child in children)
                child.parentTransform = other;
            other.children.AddRange(children);
        }
    }
}
