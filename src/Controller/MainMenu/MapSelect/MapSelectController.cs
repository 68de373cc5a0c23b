/*
 * Shows every MapType as a card in a horizontal list and tracks which map is centred. The
 * constructor creates one item per enum value, in array order, so an index into _items and an
 * index into _mapTypes point to the same map. The view's Ready event sizes and places the cards
 * and centres the current map. The buttons step that index, and ChildCentered stores the new map
 * and raises Selected. _current starts as default(MapType).
 */
namespace Planet.Controller.MainMenu.MapSelect
{
    using System;
    using System.Collections.Generic;
    using Planet.Controller.Shared.AdsTools;
    using Planet.Enums;
    using Planet.View;
    using Planet.View.Factory;
    using Planet.View.MainMenu.MapSelect;
    using Planet.View.MainMenu.MapSelect.MapSelectItem;
    using Uniject.Impl;
    using Uniject.Interface;
    using UnityEngine;

    /// <summary>
    /// One card per map, a page wide each: the left and right buttons centre the previous or next
    /// map, and a newly centred map is reported through Selected.
    /// </summary>
    internal class MapSelectController : InteractableViewController, IMapSelectController
    {
        private readonly IListItemFactory<IMapSelectListItem> _listItemFactory;
        private readonly List<IMapSelectListItem> _items = new List<IMapSelectListItem>();
        /// <summary>
        /// Enum.GetValues returns the values sorted by their underlying values, and this order
        /// fixes both the card order and the index used by the buttons.
        /// </summary>
        private readonly MapType[] _mapTypes = (MapType[]) Enum.GetValues(typeof (MapType));
        private IMapSelectView _view;
        private MapType _current;

        public MapSelectController(IMapSelectView view, IViewStack viewStack, IAdsToolsController adsToolsController, IListItemFactory<IMapSelectListItem> listItemFactory)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _listItemFactory = listItemFactory;
            _view.Ready += ViewOnReady;
            _view.ButtonPressed += ViewOnButtonPressed;
            _view.ChildCentered += ViewOnChildCentered;
            var parent = new UnityTransform(_view.List.gameObject);
            foreach (MapType mapType in _mapTypes)
            {
                IMapSelectListItem item = _listItemFactory.Create();
                item.Initialize(parent, mapType, _view.List);
                _items.Add(item);
            }
            _view.Initialize(_mapTypes.Length, _current);
        }

        public event Action<MapType> Selected;

        public override IList<IReleasable> Release()
        {
            _view.Ready -= ViewOnReady;
            _view.ButtonPressed -= ViewOnButtonPressed;
            _view.ChildCentered -= ViewOnChildCentered;
            Selected = null;
            // The view is added after the base list is built and the field is then cleared, so the
            // controller keeps no view after release.
            _listItemFactory.PutAll();
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_view);
            _view = null;
            return releasables;
        }

        private void ViewOnReady(Vector2 size)
        {
            // Cards sit side by side, each as large as the list's visible area.
            for (int i = 0; i < _items.Count; i++)
            {
                _items[i].SetSize(size);
                // Example: with a visible width of 400, the cards sit at x = 0, 400, 800 and so
                // on.
                _items[i].Obj.Transform.LocalPosition = new Vector3(i * size.x, 0f, 0f);
            }
            int index = Array.IndexOf(_mapTypes, _current);
            _view.CenterOnChild(_items[index], _current, true);
        }

        private void ViewOnButtonPressed(bool next)
        {
            // Example: with three maps and the second one current, next gives index 2 and back
            // gives 0. From the last map, next gives 3, which the bound check rejects, so the list
            // does not wrap.
            int index = Array.IndexOf(_mapTypes, _current) + (next ? 1 : -1);
            if (index < 0 || index >= _mapTypes.Length)
                return;
            // _current is left unchanged here; it is updated only when the view reports
            // ChildCentered.
            _view.CenterOnChild(_items[index], _mapTypes[index], false);
        }

        private void ViewOnChildCentered(MapType mapType)
        {
            // The centring reports both its start and its end; the map is reported once.
            if (mapType == _current)
                return;
            _current = mapType;
            var handler = Selected;
            if (handler != null)
                handler(mapType);
        }
    }
}
