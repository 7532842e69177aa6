// Stand-in for the game engine's UnityEngine.GameObject: holds components and the active flag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        bool active_ = true;

        public string tag = "Untagged";

        public GameObject() : this("GameObject")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.Objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return active_; }
        }

        public bool activeInHierarchy
        {
            get { return active_ && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active_ == value)
                return;
            bool was = activeInHierarchy;
            active_ = value;
            if (!Engine.building && was != activeInHierarchy)
                Engine.Activate(this, value);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed)
                    return t;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed)
                    return c;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.m_Type0) == null)
                    AddComponent(req.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is Behaviour b && !Engine.building && activeInHierarchy)
                Engine.Wake(b);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            // A later Transform replaces the existing one, whereas Unity's AddComponent refuses a
            // second Transform.
            if (c is Transform t)
            {
                if (transform != null)
                {
                    t.Adopt(transform);
                    components.Remove(transform);
                }
                transform = t;
            }
            components.Add(c);
        }
    }
}
