using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A scroll view that can be put back to its start and centred on a child on the next frame,
    /// once its content is laid out.
    /// </summary>
    public class UIScrollViewAdv : UIScrollView
    {
        private Transform _centerTarget;

        public void Reset()
        {
            ResetPosition();
        }

        public void CenterDelayed(Transform target)
        {
            _centerTarget = target;
        }

        private void Update()
        {
            if (_centerTarget != null && centerOnChild != null)
            {
                centerOnChild.CenterOn(_centerTarget);
            }
            _centerTarget = null;
        }
    }
}
