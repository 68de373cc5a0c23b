/*
 * Drives the map-select screen: back, left and right buttons, a scroll list that snaps to its
 * centered child, and a page indicator. Left and right clicks become ButtonPressed(false) and
 * ButtonPressed(true), and the back button goes to escape handling. When the list centers a child,
 * the child's name is parsed as a MapType, the indicator moves to it and ChildCentered is raised.
 * The first panel geometry update raises Ready once with the panel size. The owner calls
 * Initialize, CenterOnChild and Recenter to set the indicator and the list position.
 */
using System;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Object = UnityEngine.Object;
using Vector2 = UnityEngine.Vector2;

namespace Planet.View.MainMenu.MapSelect
{
    internal class MapSelectView : InteractableView, IMapSelectView
    {
        [Specify("BackButton")]
        private UIButtonAdv _backButton;

        [Specify("List")]
        private UICenterOnChild _centerOnChild;

        [Specify("Buttons/LeftButton")]
        private UIButtonAdv _lefButton;

        [Specify("List")]
        private UIScrollViewAdv _list;

        [Specify("PageIndicator", CreateIfMissing = true)]
        private PageIndicator _pageIndicator;

        [Specify("Buttons/RightButton")]
        private UIButtonAdv _rightButton;

        [Specify("Title/Label")]
        private UILabel _titleLabel;

        [Specify]
        private UIWidget _widget;


        public MapSelectView([Resource("Prefabs/View/MainMenu/MapSelect/MapSelect", ScenePath = "UI Root/MainMenu")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _widget.SetAnchor(uiRootInheritor.Transform);
            _backButton.Clicked += BackButtonOnClicked;
            _lefButton.Clicked += LefButtonOnClicked;
            _rightButton.Clicked += RightButtonOnClicked;
            _centerOnChild.onFinished += CenterOnChildOnFinished;
            // Center can run both from here and from onFinished, so ChildCentered may be raised
            // more than once for one centering.
            _centerOnChild.onCenter += centeredObject => CenterOnChildOnCenter();
            _list.panel.onGeometryUpdated += OnGeometryUpdated;
        }

        private void CenterOnChildOnCenter()
        {
            Center();
        }

        public event Action<bool> ButtonPressed;
        public event Action<MapType> ChildCentered;
        public UIScrollView List { get { return _list; } }
        public event Action<Vector2> Ready;

        public void CenterOnChild(IMapSelectListItem item, MapType mapType, bool immediately)
        {
            _centerOnChild.CenterOn(item.Obj.Transform.Transform);
            // When immediately is set, the scroll view is reset and CenterDelayed is then called
            // on the same child, in addition to the CenterOn above.
            if (immediately)
            {
                _list.Reset();
                _list.CenterDelayed(item.Obj.Transform.Transform);
            }
            // Indicator pages are indexed by the enum's integer value, the same index Initialize
            // receives as the current page.
            _pageIndicator.Select((int) mapType);
        }

        public void Initialize(int count, MapType currentMapType)
        {
            _pageIndicator.Initialize(count, (int)currentMapType);
        }

        public void Recenter()
        {
            _centerOnChild.Recenter();
        }

        private void BackButtonOnClicked()
        {
            OnEscapePressed();
        }

        private void LefButtonOnClicked()
        {
            OnButtonPressed(false);
        }

        private void RightButtonOnClicked()
        {
            OnButtonPressed(true);
        }

        protected virtual void OnButtonPressed(bool next)
        {
            var handler = ButtonPressed;
            if (handler != null) handler(next);
        }

        protected virtual void OnReady(Vector2 panelSize)
        {
            var handler = Ready;
            if (handler != null) handler(panelSize);
        }

        protected override void UpdateLocalization()
        {
            _titleLabel.text = LangResources.MainMenu.MapSelect;
            base.UpdateLocalization();
        }

        private void CenterOnChildOnFinished()
        {
            Center();
        }

        private void Center()
        {
            // The child name is matched case-insensitively against MapType member names, and a
            // name that is no member makes Enum.Parse throw.
            var mapType = (MapType) Enum.Parse(typeof (MapType), _centerOnChild.centeredObject.name, true);
            _pageIndicator.Select((int) mapType);
            OnChildCentered(mapType);
        }

        private void OnChildCentered(MapType mapType)
        {
            var handler = ChildCentered;
            if (handler != null) handler(mapType);
        }

        private void OnGeometryUpdated()
        {
            // Setting the delegate to null removes every handler, not only this one, so Ready
            // fires only for the first geometry update.
            _list.panel.onGeometryUpdated = null;
            OnReady(_list.panel.GetViewSize());
        }
    }
}
