/*
 * Builds the owned-rooms window from three tab buttons, three filter lists, an own-maps partial
 * and a create partial, where each tab chooses a window state and the create partial handles
 * creating or editing a room. Clicks on any list funnel through ListOnClicked into the ItemClicked
 * event. Tab clicks and the refresh button go through OnStateSet, which applies the state with
 * SetState and then raises StateSet. Content arrives from outside through SetListsContent, routed
 * by filter to one of the lists or, for the enum's zero value, to the own-maps partial.
 * SetListsState decides whether the first list is keyed as Friends or ByLikes, and SetState
 * records the state that refresh replays.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Planet.Service.Localization;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using protocol;
using Uniject;
using Uniject.Impl;

namespace Planet.View.OwnedRooms
{
    public class OwnedRoomsView : OffsettableView, IOwnedRoomsView
    {
        /// <summary>
        /// Raised for clicks from any of the three filter lists and from the own-maps partial's
        /// list.
        /// </summary>
        public event Action<pRoom, OwnedRoomsAction> ItemClicked;
        /// <summary>
        /// Raised only from tab clicks and refresh, after SetState has applied the state; a direct
        /// SetState call does not raise it.
        /// </summary>
        public event Action<OwnedRoomWindowState> StateSet;

        public ICreateOwnedRoomPartialView CreateOwnedRoomPartialView
        {
            get { return _createOwnedRoomPartialView; }
        }

        public IOwnMapsPartialView OwnMapsPartialView
        {
            get { return _ownMapsPartialView; }
        }

        [Specify("Background/TopStrip/BackButton")] private UIButtonAdv _backButton;

        [Specify("Background")] private UISprite _background;

        [Specify("Background/InnerBackground/CreatePartial")]
        private ICreateOwnedRoomPartialView _createOwnedRoomPartialView;

        [Specify("Background/Tabs/CreativeButton")]
        private UIButtonAdv _creativeButton;

        /// <summary>
        /// Shared by two filters: SetListsState keys it as either Friends or ByLikes.
        /// </summary>
        [Specify("Background/InnerBackground/Lists/FirstList")]
        private IOwnedRoomsItemsList<IOwnedRoomsListItem> _firstRoomsList;

        [Specify("Background/InnerBackground")]
        private UISprite _innerBackground;

        [Specify("Background/TopStrip/Label")] private UILabel _label;

        [Specify("Background/InnerBackground/Lists")]
        private UnityEngine.GameObject _listsParent;

        [Specify("Background/Tabs/OwnMapsButton")]
        private UIButtonAdv _ownMapsButton;

        [Specify("Background/InnerBackground/OwnMapsPartial")]
        private IOwnMapsPartialView _ownMapsPartialView;

        [Specify("Background/TopStrip/RefreshButton")]
        private UIButtonAdv _refreshButton;

        [Specify("Background/InnerBackground/Lists/SecondList")]
        private IOwnedRoomsItemsList<IOwnedRoomsListItem> _secondRoomsList;

        [Specify("Background/Tabs/SurvivalButton")]
        private UIButtonAdv _survivalButton;

        [Specify("Background/InnerBackground/Lists/ThirdList")]
        private IOwnedRoomsItemsList<IOwnedRoomsListItem> _thirdRoomsList;

        [Specify] private UISprite _widget;


        /// <summary>
        /// Filter-to-list routing used by SetListsContent and ClearLists; its key set changes in
        /// SetListsState.
        /// </summary>
        private readonly Dictionary<OwnedRoomsFilter, IOwnedRoomsItemsList<IOwnedRoomsListItem>> _lists;
        private readonly Dictionary<OwnedRoomWindowState, UIButtonAdv> _tabs;
        /// <summary>
        /// Last state passed to SetState, which the refresh button applies again.
        /// </summary>
        private OwnedRoomWindowState _currentState;

        public OwnedRoomsView([Resource("Prefabs/View/OwnedRooms/OwnedRooms",
                                   ScenePath = "UI Root/MainMenu")]
                              TestableGameObject obj,
                              IUIRootInheritor uiRootInheritor,
                              ILocalizationService localizationService) :
            base(obj, localizationService)
        {
            _widget.SetAnchor(uiRootInheritor.Transform);

            // The Create state has no tab here, so in that state SetState leaves every tab
            // unselected.
            _tabs = new Dictionary<OwnedRoomWindowState, UIButtonAdv>
            {
                {OwnedRoomWindowState.OwnMaps, _ownMapsButton},
                {OwnedRoomWindowState.Creative, _creativeButton},
                {OwnedRoomWindowState.Survival, _survivalButton}
            };

            _lists = new Dictionary<OwnedRoomsFilter, IOwnedRoomsItemsList<IOwnedRoomsListItem>>
            {
                {OwnedRoomsFilter.Friends, _firstRoomsList},
                {OwnedRoomsFilter.ByOnline, _secondRoomsList},
                {OwnedRoomsFilter.Newest, _thirdRoomsList}
            };

            // Only the lists present at construction are subscribed; SetListsState later rekeys
            // the first list but its subscription stays.
            foreach (var list in _lists.Values)
            {
                list.Clicked += ListOnClicked;
            }

            _ownMapsPartialView.List.Clicked += ListOnClicked;

            foreach (var tab in _tabs)
            {
                // Copied into a per-iteration local so each lambda keeps its own key; before C# 5
                // the foreach variable was shared by all iterations.
                var button = tab;
                tab.Value.Clicked += () => OnStateSet(button.Key);
            }

            _backButton.Clicked += OnEscapePressed;
            _refreshButton.Clicked += RefreshButtonOnClicked;

            // The anonymous delegate discards the clicked GameObject argument.
            UIEventListener.Get(_background.gameObject).onClick += delegate { BackgroundOnClick(); };
            UIEventListener.Get(_innerBackground.gameObject).onClick += delegate { BackgroundOnClick(); };
        }

        public void SetListsContent(IOwnedRoomsItemsListViewModel roomItemsModel, OwnedRoomsFilter filter)
        {
            // The enum's zero value selects the own-maps partial; any other filter must currently
            // be a key in _lists, or the dictionary indexer throws KeyNotFoundException, for
            // example ByLikes after SetListsState(true).
            if (filter == default(OwnedRoomsFilter))
            {
                _ownMapsPartialView.SetContents(roomItemsModel);
            }
            else
            {
                _lists[filter].Initialize(roomItemsModel, true);
            }
        }

        public void SetListsState(bool friendsListEnabled)
        {
            // Both keys are removed first, a no-op when absent, so the Add below never meets a
            // duplicate key; afterwards exactly one of Friends or ByLikes maps to the first list.
            _lists.Remove(OwnedRoomsFilter.ByLikes);
            _lists.Remove(OwnedRoomsFilter.Friends);

            _lists.Add(friendsListEnabled ?  OwnedRoomsFilter.Friends : OwnedRoomsFilter.ByLikes, _firstRoomsList);
        }

        public void SetState(OwnedRoomWindowState state)
        {
            _currentState = state;
            foreach (var tab in _tabs)
            {
                tab.Value.SetSelectedState(tab.Key == state);
            }

            // Create disables refresh and the three tab states enable it; any other value is only
            // logged, and the method still goes on to close the partials and hide the lists.
            switch (state)
            {
                case OwnedRoomWindowState.Create:
                    _refreshButton.Enabled = false;
                    break;
                case OwnedRoomWindowState.Creative:
                case OwnedRoomWindowState.Survival:
                case OwnedRoomWindowState.OwnMaps:
                    _refreshButton.Enabled = true;
                    break;
                default:
                    SLogger.LogException(new ArgumentOutOfRangeException("state", state, null));
                    break;
            }

            // Both partials are closed on every state change, so a caller that wants one open must
            // show it after SetState.
            _createOwnedRoomPartialView.Close();
            _ownMapsPartialView.Close();

            // The filter lists are visible only in Creative and Survival.
            _listsParent.SetActive(state == OwnedRoomWindowState.Creative ||
                                   state == OwnedRoomWindowState.Survival);
        }

        public void ShowCreateRoomWindow(pRoom room, bool edit)
        {
            // SetState closes the create partial, so Show must come after it.
            SetState(OwnedRoomWindowState.Create);
            _createOwnedRoomPartialView.Show(room, edit);
        }

        public void ShowOwnMapsPartial()
        {
            // The state is left unchanged here; a later SetState call closes this partial again.
            _ownMapsPartialView.Show();
        }

        public override void Show()
        {
            // PutAll runs on every list in _lists before the base show; the own-maps partial's
            // list is not touched.
            ClearLists();
            base.Show();
        }

        private void ListOnClicked(pRoom pRoom, OwnedRoomsAction ownedRoomsAction)
        {
            OnItemClicked(pRoom, ownedRoomsAction);
        }

        private void RefreshButtonOnClicked()
        {
            // After clearing, the unchanged state is applied again and StateSet is raised with it.
            ClearLists();
            OnStateSet(_currentState);
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(OffsetDirection offsetDirection)
        {
            // The direction is ignored; every direction gets the same one-anchor list built from
            // the root widget.
            return new List<OriginalAnchor>
            {
                new OriginalAnchor(_widget, true)
            };
        }

        protected override void UpdateLocalization()
        {
            _label.text = LangResources.OwnedRooms.Name;
            _creativeButton.Label.text = LangResources.Common.CreativeMode;
            _survivalButton.Label.text = LangResources.Common.SingleplayerSurvivalMode;
            _ownMapsButton.Label.text = LangResources.OwnedRooms.MyMaps;
            _refreshButton.Label.text = LangResources.Common.Refresh;
        }

        private void BackgroundOnClick()
        {
            // Clicks on either background arrive here, and null is passed straight through to
            // CloseDropDowns.
            _createOwnedRoomPartialView.CloseDropDowns(null);
        }

        private void ClearLists()
        {
            foreach (var list in _lists)
            {
                list.Value.PutAll();
            }
        }

        private void OnItemClicked(pRoom room, OwnedRoomsAction action)
        {
            // Copying to a local keeps the null check and the call on the same delegate even if
            // subscribers change in between.
            var handler = ItemClicked;
            if (handler != null) handler(room, action);
        }

        private void OnStateSet(OwnedRoomWindowState state)
        {
            // SetState runs first, so StateSet handlers see the view already in the new state.
            SetState(state);
            var handler = StateSet;
            if (handler != null) handler(state);
        }
    }
}
