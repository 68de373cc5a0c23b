using Uniject;

namespace Planet.View.Shared.SpinnerView
{
    /// <summary>
    /// Shown while it runs, hidden when stopped.
    /// </summary>
    public class Spinner : TestableComponent, ISpinner
    {
        public Spinner(TestableGameObject obj) : base(obj)
        {
        }

        public void Start()
        {
            Obj.SetActive(true);
        }

        public void Stop()
        {
            Obj.SetActive(false);
        }
    }
}
