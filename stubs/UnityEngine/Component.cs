// Stand-in for Unity's Component: a part attached to a GameObject, reaching its siblings by type.
namespace UnityEngine
{
    public class Component : Object
    {
        private GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject == null ? null : _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject == null ? base.name : _gameObject.name; }
        }

        internal void Attach(GameObject gameObject)
        {
            _gameObject = gameObject;
        }

        internal Component CloneComponent()
        {
            return (Component)MemberwiseClone();
        }

        public T GetComponent<T>()
        {
            return _gameObject.GetComponent<T>();
        }

        internal override void OnDestroyed()
        {
            // A Transform is kept in the list yet marked destroyed here, whereas Unity refuses to
            // destroy a Transform.
            if (_gameObject != null && !(this is Transform))
            {
                _gameObject.RemoveComponent(this);
            }
            MarkDestroyed();
        }
    }
}
