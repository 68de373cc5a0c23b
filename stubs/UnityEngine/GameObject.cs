// Stand-in for Unity's GameObject: a named, activatable node holding components, with the scene's roots kept in a list.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        private static readonly List<GameObject> _sceneRoots = new List<GameObject>();

        private readonly List<Component> _components = new List<Component>();
        private readonly Transform _transform;
        private bool _activeSelf = true;

        public GameObject(string name) : this(name, true)
        {
        }

        private GameObject(string name, bool sceneRoot)
        {
            this.name = name;
            _transform = new Transform();
            _transform.Attach(this);
            _components.Add(_transform);
            if (sceneRoot)
            {
                _sceneRoots.Add(this);
            }
        }

        /// <summary>Stand-in extra: the scene's root objects, in creation order.</summary>
        public static IList<GameObject> SceneRoots
        {
            get { return _sceneRoots; }
        }

        /// <summary>Stand-in extra: creates a GameObject outside the scene, as a loaded prefab is.</summary>
        public static GameObject CreatePrefab(string name)
        {
            return new GameObject(name, false);
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                var parent = _transform.parent;
                return _activeSelf && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here, whereas Unity also sends OnEnable or OnDisable to
            // scripts whose active state in the hierarchy changes.
            _activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            // No Awake or OnEnable is sent to the new component here, whereas Unity sends them to
            // a script added this way.
            component.Attach(this);
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (var component in _components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            // No prefab is shipped, so the engine parts that a prefab's objects carry (camera,
            // collider) are made plain when first asked for.
            if (type == typeof(Camera) || type == typeof(Collider))
            {
                // Unity's GetComponent returns null in this case and adds nothing.
                return AddComponent(type);
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (var component in _components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            return found.ToArray();
        }

        /// <summary>Finds an active object by name, or by a "A/B" path from a scene root.</summary>
        public static GameObject Find(string name)
        {
            var path = name.TrimStart('/');
            var slash = path.IndexOf('/');
            foreach (var root in _sceneRoots.ToArray())
            {
                if (slash < 0)
                {
                    var found = FindByName(root.transform, path);
                    if (found != null)
                    {
                        return found;
                    }
                    continue;
                }
                if (root.name == path.Substring(0, slash) && root.activeSelf)
                {
                    var child = root.transform.Find(path.Substring(slash + 1));
                    if (child != null && child.gameObject.activeInHierarchy)
                    {
                        return child.gameObject;
                    }
                }
            }
            return null;
        }

        private static GameObject FindByName(Transform node, string name)
        {
            if (!node.gameObject.activeSelf)
            {
                return null;
            }
            if (node.name == name)
            {
                return node.gameObject;
            }
            foreach (Transform child in node)
            {
                var found = FindByName(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal void RemoveComponent(Component component)
        {
            _components.Remove(component);
        }

        internal static void RemoveRoot(GameObject gameObject)
        {
            _sceneRoots.Remove(gameObject);
        }

        internal static void AddRoot(GameObject gameObject)
        {
            if (!_sceneRoots.Contains(gameObject))
            {
                _sceneRoots.Add(gameObject);
            }
        }

        internal override void OnDestroyed()
        {
            _transform.Detach();
            MarkDestroyed();
        }

        internal override void MarkDestroyed()
        {
            base.MarkDestroyed();
            foreach (var component in _components)
            {
                component.MarkDestroyed();
            }
            foreach (Transform child in _transform)
            {
                child.gameObject.MarkDestroyed();
            }
        }

        internal override Object CloneObject()
        {
            var copy = CloneTree(null);
            copy.name = name + "(Clone)";
            _sceneRoots.Add(copy);
            return copy;
        }

        private GameObject CloneTree(Transform parent)
        {
            var copy = new GameObject(name, false);
            copy._activeSelf = _activeSelf;
            copy._transform.CopyLocalFrom(_transform);
            if (parent != null)
            {
                copy._transform.AttachTo(parent);
            }
            foreach (var component in _components)
            {
                if (component != _transform)
                {
                    // MemberwiseClone copies fields as they stand, so a field that points into the
                    // source tree still points there, whereas Unity's Instantiate points such
                    // references at the matching copies.
                    var clone = component.CloneComponent();
                    clone.Attach(copy);
                    copy._components.Add(clone);
                }
            }
            foreach (Transform child in _transform)
            {
                child.gameObject.CloneTree(copy._transform);
            }
            return copy;
        }
    }
}
