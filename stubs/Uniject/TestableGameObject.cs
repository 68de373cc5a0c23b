// Stand-in for Uniject's TestableGameObject: wraps a Unity GameObject for the project's views.
using UnityEngine;

namespace Uniject
{
    public class TestableGameObject
    {
        private readonly GameObject _gameObject;
        private readonly ITransform _transform;

        public TestableGameObject(GameObject gameObject)
        {
            _gameObject = gameObject;
            _transform = new Impl.UnityTransform(gameObject);
        }

        public GameObject GameObject
        {
            get { return _gameObject; }
        }

        public ITransform Transform
        {
            get { return _transform; }
        }

        public bool activeSelf
        {
            get { return _gameObject.activeSelf; }
        }

        public void SetActive(bool value)
        {
            _gameObject.SetActive(value);
        }

        public void Destroy()
        {
            UnityEngine.Object.Destroy(_gameObject);
        }
    }
}
