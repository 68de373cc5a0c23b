// Stand-in for Uniject's UnityTransform: ITransform over a real Unity Transform.
using UnityEngine;

namespace Uniject.Impl
{
    public class UnityTransform : ITransform
    {
        private readonly Transform _transform;

        public UnityTransform(GameObject obj)
        {
            _transform = obj.transform;
        }

        public UnityTransform(Transform transform)
        {
            _transform = transform;
        }

        public Transform Transform
        {
            get { return _transform; }
        }

        public GameObject GameObject
        {
            get { return _transform.gameObject; }
        }

        public ITransform Parent
        {
            get { return _transform.parent == null ? null : new UnityTransform(_transform.parent); }
            set { _transform.parent = value == null ? null : value.Transform; }
        }

        public Vector3 LocalPosition
        {
            get { return _transform.localPosition; }
            set { _transform.localPosition = value; }
        }

        public ITransform Find(string path)
        {
            Transform child = _transform.Find(path);
            return child == null ? null : new UnityTransform(child);
        }
    }
}
