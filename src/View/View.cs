using System.Collections.Generic;
using Planet.Service.Localization;
using Uniject;
using Uniject.Interface;

namespace Planet.View
{
    /// <summary>
    /// Base of the views: showing activates the view's GameObject and refreshes its texts, which are
    /// refreshed again whenever the language changes.
    /// </summary>
    public abstract class View : TestableComponent, IView
    {
        private readonly ILocalizationService _localizationService;

        protected View(TestableGameObject obj) : this(obj, null)
        {
        }

        protected View(TestableGameObject obj, ILocalizationService localizationService) : base(obj)
        {
            _localizationService = localizationService;
            // A view stays hidden until it is shown.
            obj.SetActive(false);
            if (_localizationService != null)
            {
                _localizationService.LocalizationChanged += UpdateLocalization;
            }
        }

        public bool IsShown
        {
            get { return Obj.activeSelf; }
        }

        public virtual void Show()
        {
            UpdateLocalization();
            Obj.SetActive(true);
        }

        public virtual void Close()
        {
            Obj.SetActive(false);
        }

        public virtual IList<IReleasable> Release()
        {
            if (_localizationService != null)
            {
                _localizationService.LocalizationChanged -= UpdateLocalization;
            }
            Obj.Destroy();
            return new List<IReleasable>();
        }

        protected virtual void UpdateLocalization()
        {
        }
    }
}
