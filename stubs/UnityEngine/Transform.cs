// Stand-in for the game engine's UnityEngine.Transform: parent, children, position and heading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position;
        public Vector3 eulerAngles;

        public Transform parent { get; private set; }

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        internal void Adopt(Transform old)
        {
            position = old.position;
            eulerAngles = old.eulerAngles;
            SetParent(old.parent);
            old.SetParent(null);
            foreach (Transform child in old.children.ToArray())
                child.SetParent(this);
        }

        /// <summary>
        /// Only the yaw changes here, taken from the horizontal offset; Unity's LookAt sets the
        /// whole rotation, pitching toward targets above or below as well.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            eulerAngles.y = (float)(Math.Atan2(d.x, d.z) * 180.0 / Math.PI);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360f, (eulerAngles.y + yAngle) % 360f, (eulerAngles.z + zAngle) % 360f);
        }
    }
}
