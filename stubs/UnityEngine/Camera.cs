// Stand-in for Unity's Camera: keeps the view size set on it; nothing is rendered.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private float _orthographicSize = 5f;

        public float orthographicSize
        {
            get { return _orthographicSize; }
            set { _orthographicSize = value; }
        }
    }
}
