/*
 * Runs a room-browsing window with Survival, Creative and OwnMaps tabs. Each tab change updates
 * the view and asks the server for room lists through the process action service. RoomList events
 * come back, are turned into Room items, filtered by the current game mode and stored in one list
 * model per filter before being pushed to the view. Create, edit and delete requests subscribe
 * result handlers right after being sent, drop them once a matching success or any failure
 * arrives, and reload OwnMaps on success. A Join click closes the window and raises Closed with
 * the chosen room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.View.Friendship;
using Planet.Model.View.OwnedRooms;
using Planet.Service.Friendship;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Tools;
using Planet.Tools;
using Planet.View;
using Planet.View.Factory;
using Planet.View.OwnedRooms;
using protocol;
using Uniject;

namespace Planet.Controller.OwnedRooms
{
    public class OwnedRoomsController : OffsettableViewController, IOwnedRoomsController
    {
        private readonly IFriendshipService _friendshipService;

        /// <summary>
        /// Holds one list model per OwnedRoomsFilter value, all created in the constructor, so a
        /// lookup by any defined filter value finds a model.
        /// </summary>
        private readonly Dictionary<OwnedRoomsFilter, IOwnedRoomsItemsListViewModel> _ownedRoomListModels;

        private readonly IProcessActionService _processActionService;

        private readonly IProcessEventService _processEventService;

        private readonly IToolsService _toolsService;

        private readonly IOwnedRoomsView _view;

        private readonly IWindowsService _windowsService;

        /// <summary>
        /// Read by FilterByGameMode. It is set only for the Creative and Survival tabs and keeps
        /// its last value while OwnMaps is shown, where owned lists ignore it anyway.
        /// </summary>
        private pGameMode _currentGameTypeFilter;

        /// <summary>
        /// Set when the create or edit window is opened and read on save to choose between an edit
        /// request and a create request.
        /// </summary>
        private bool _isEditing;

        /// <summary>
        /// Set by an item click. It supplies the id for deletion and the argument of Closed, and is
        /// cleared on close and on escape.
        /// </summary>
        private pRoom _selectedRoom;

        public OwnedRoomsController(IViewStack viewStack,
            IAdsToolsController adsToolsController,
            IOwnedRoomsView view,
            IProcessEventService processEventService,
            IProcessActionService processActionService,
            IFriendshipService friendshipService,
            IWindowsService windowsService,
            IToolsService toolsService,
            IGenericFactory<IOwnedRoomsItemsListViewModel> ownedRoomsItemsListViewModelFactory,
            IPoolableFactory<ITemplateListItem> templateListItemFactory)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _processEventService = processEventService;
            _processActionService = processActionService;
            _friendshipService = friendshipService;
            _windowsService = windowsService;
            _toolsService = toolsService;

            _ownedRoomListModels = new Dictionary<OwnedRoomsFilter, IOwnedRoomsItemsListViewModel>();
            // Enum.GetValues returns boxed values, so each one is cast back to the filter type for
            // the key.
            foreach (object value in Enum.GetValues(typeof(OwnedRoomsFilter)))
            {
                _ownedRoomListModels.Add((OwnedRoomsFilter)value, ownedRoomsItemsListViewModelFactory.Create());
            }

            // RoomList fires for every list type, and the handler routes each result to the model
            // for that type.
            _processEventService.RoomList += ProcessEventServiceOnRoomList;
            _view.StateSet += ViewOnStateSet;
            _view.ItemClicked += ViewOnItemClicked;

            _view.OwnMapsPartialView.CreateButtonClicked += OwnMapsPartialViewOnCreateButtonClicked;
            _view.CreateOwnedRoomPartialView.Saved += CreateOwnedRoomPartialViewOnSaved;

            // Adds one template list item to the create window for each configured map template
            // id.
            foreach (int id in toolsService.SetupProtocolSettings.MapTemplateIds)
            {
                ITemplateListItem listItem = templateListItemFactory.Create();
                _view.CreateOwnedRoomPartialView.SetTemplateItem(id, listItem);
            }
        }

        public event Action<pRoom> Closed;

        public void Show()
        {
            ShowView(false);
            // SetState both switches the view tab and sends the room list requests, so Survival's
            // lists load as soon as the window opens.
            SetState(OwnedRoomWindowState.Survival);

            _view.Show();
        }

        private void CreateEditRoomSucceeded(pMessage.Type actionType)
        {
            // ActionSucceeded fires for every action type, so unrelated successes are ignored here
            // and do not remove the handlers early.
            if (!(actionType == pMessage.Type.ROOM_CREATE || actionType == pMessage.Type.ROOM_EDIT))
                return;

            _processEventService.ActionSucceeded -= CreateEditRoomSucceeded;
            _processEventService.ActionFailed -= RoomActionFailed;
            // Reloads the owned list so a new or edited room shows up.
            SetState(OwnedRoomWindowState.OwnMaps);
        }

        private void CreateOwnedRoomPartialViewOnSaved(pRoom pRoom)
        {
            if (_isEditing)
            {
                _processActionService.EditRoomAction(pRoom);
            }
            else
            {
                _processActionService.CreateRoomAction(pRoom);
            }
            // Handlers are attached after the request is sent. They are removed by
            // CreateEditRoomSucceeded or by RoomActionFailed, whichever runs first.
            _processEventService.ActionSucceeded += CreateEditRoomSucceeded;
            _processEventService.ActionFailed += RoomActionFailed;
        }

        private void DeleteRoomDialogWindowControllerOnClosed(WindowButtonType windowButtonType)
        {
            // Unsubscribes first so the handler runs only for this dialog and not for later ones.
            _windowsService.DialogWindowController.Closed -= DeleteRoomDialogWindowControllerOnClosed;

            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    // Uses the room stored by ViewOnItemClicked when Delete was chosen.
                    _processActionService.DeleteRoomAction(_selectedRoom.id);
                    _processEventService.ActionFailed += RoomActionFailed;
                    _processEventService.ActionSucceeded += DeleteRoomSucceeded;
                    break;
                case WindowButtonType.Negative:
                    break;
                default:
                    // Unexpected button types are logged instead of thrown, and nothing is
                    // deleted.
                    SLogger.LogException(new ArgumentOutOfRangeException("windowButtonType", windowButtonType, null));
                    break;
            }
        }

        private void DeleteRoomSucceeded(pMessage.Type actionType)
        {
            // Ignores successes of other actions, as CreateEditRoomSucceeded does.
            if (actionType != pMessage.Type.ROOM_DELETE)
                return;

            _processEventService.ActionSucceeded -= DeleteRoomSucceeded;
            _processEventService.ActionFailed -= RoomActionFailed;
            // Reloads owned rooms so the deleted room disappears from the list.
            SetState(OwnedRoomWindowState.OwnMaps);
        }

        private void OwnMapsPartialViewOnCreateButtonClicked()
        {
            _isEditing = false;
            // New rooms start with a random configured template, open joining, friends-only
            // editing and survival mode.
            pRoom room = new pRoom
            {
                template_id = Tools.Tools.GetRandomItem(_toolsService.SetupProtocolSettings.MapTemplateIds),
                join_privilege = pMapPrivilege.EVERYBODY,
                edit_privilege = pMapPrivilege.FRIENDS,
                game_mode = pGameMode.SURVIVAL
            };
            _view.ShowCreateRoomWindow(room, _isEditing);
        }

        private void ProcessEventServiceOnRoomList(pRoomListType pRoomListType, List<pRoom> rooms)
        {
            SLogger.Log(SLogger.LogComponents.OwnedRooms, () => string.Format("ProcessEventServiceOnRoomList [pRoomListType : {0}; rooms.Count {1}]", pRoomListType, rooms.Count));

            // Relies on each pRoomListType value having an OwnedRoomsFilter with the same number.
            // Otherwise the dictionary lookup below throws.
            OwnedRoomsFilter currentRoomFilter = (OwnedRoomsFilter)pRoomListType;
            pMapPrivilege filter;
            // The privilege chosen here is passed into every Room built from this list. All three
            // public list types map to EVERYBODY.
            switch (pRoomListType)
            {
                case pRoomListType.OWNED:
                    filter = pMapPrivilege.OWNER;
                    break;
                case pRoomListType.FRIENDS:
                    filter = pMapPrivilege.FRIENDS;
                    break;
                case pRoomListType.PUBLIC_WITH_FRIENDS:
                case pRoomListType.PUBLIC_ONLY_FRIEND:
                case pRoomListType.PUBLIC_WITHOUT_FRIENDS:
                    filter = pMapPrivilege.EVERYBODY;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("pRoomListType", pRoomListType, null);
            }

            // For example, on the Creative tab a FRIENDS list of 5 rooms with 2 creative ones
            // yields 2 Room items with FRIENDS privilege, while an OWNED list keeps all rooms
            // regardless of mode.
            List<Room> filterRooms = FilterByGameMode(rooms, filter, pRoomListType == pRoomListType.OWNED);
            _ownedRoomListModels[currentRoomFilter].SetItems(filterRooms, currentRoomFilter);

            // Only the view list for the filter just received is refreshed.
            SetListsContent(currentRoomFilter);
        }

        private void RoomActionFailed(ActionError actionError, pMessage.Type type)
        {
            // Removes all three success handlers whichever action failed. Removing a handler that
            // was never added has no effect on a C# event.
            _processEventService.ActionSucceeded -= CreateEditRoomSucceeded;
            _processEventService.ActionFailed -= RoomActionFailed;
            _processEventService.ActionSucceeded -= DeleteRoomSucceeded;
            switch (actionError)
            {
                // Only these three error codes show a message; any other failure just clears the
                // handlers.
                case ActionError.MAPS_COUNT_LIMITATION:
                    _windowsService.MessageWindowController.ShowRoomLimitExceededMessage();
                    break;
                case ActionError.ROOM_NAME_IS_NOT_AVAILABLE:
                case ActionError.ROOM_NAME_RESERVED:
                    _windowsService.MessageWindowController.ShowInvalidRoomNameMessage();
                    break;
            }
        }

        private void ViewOnItemClicked(pRoom room, OwnedRoomsAction ownedRoomsAction)
        {
            // A room id of 0 is treated as invalid: the click is logged, reported as a problem and
            // otherwise ignored.
            if (room.id == 0)
            {
                string message = string.Format("room.id: {0} for pGameMode: {1}", room.id, room.game_mode);
                SLogger.LogError(message);
                ProblemReportSender.SendReportAProblem(message);
                return;
            }
            _selectedRoom = room;
            switch (ownedRoomsAction)
            {
                case OwnedRoomsAction.Join:
                    // A non-forced Close raises Closed with the room just stored, which is how
                    // joining is reported.
                    Close();
                    break;
                case OwnedRoomsAction.Edit:
                    _isEditing = true;
                    _view.ShowCreateRoomWindow(_selectedRoom, _isEditing);
                    break;
                case OwnedRoomsAction.Delete:
                    _windowsService.DialogWindowController.ShowDeleteOwnedRoomDialog();
                    _windowsService.DialogWindowController.Closed += DeleteRoomDialogWindowControllerOnClosed;
                    break;
                default:
                    SLogger.LogException(new ArgumentOutOfRangeException("ownedRoomsAction", ownedRoomsAction, null));
                    break;
            }
        }

        private void ViewOnStateSet(OwnedRoomWindowState state)
        {
            RequestRooms(state);
        }

        public override void Close(bool forcibly = false)
        {
            if (forcibly)
            {
                // A forced close drops all subscribers so no Closed event is raised.
                Closed = null;
            }
            else
            {
                // Raises Closed with the current selection, which is null when nothing has been
                // clicked.
                OnClosed(_selectedRoom);
            }
            // Cleared after the event so the next opening starts without a selection.
            _selectedRoom = null;
            base.Close(forcibly);
        }

        protected override void OnEscapePressed()
        {
            // Cleared before the base handling so that a later Closed event, if any, carries null
            // instead of a previously clicked room.
            _selectedRoom = null;
            base.OnEscapePressed();
        }

        private List<Room> FilterByGameMode(IEnumerable<pRoom> rooms, pMapPrivilege filter, bool isOwn)
        {
            return rooms
                .Where(r => r.game_mode == _currentGameTypeFilter || isOwn)
                .Select(r => new Room(r, filter, isOwn))
                .ToList();
        }

        private void OnClosed(pRoom room)
        {
            // Copies the delegate to a local so the null check and the call see the same value.
            Action<pRoom> handler = Closed;
            if (handler != null)
            {
                handler(room);
            }
        }

        private void RequestRoomLists()
        {
            // Counts approved friends. With at least one, the FRIENDS list is requested; otherwise
            // PUBLIC_WITH_FRIENDS takes its place. The view is told which layout applies.
            int friendsCount = _friendshipService.AllUsers.Values.Count(u => u.Status == FriendshipStatus.Approved);
            _view.SetListsState(friendsCount > 0);
            if (friendsCount > 0)
            {
                _processActionService.ListRoomsRequestAction(pRoomListType.FRIENDS);
            }
            else
            {
                _processActionService.ListRoomsRequestAction(pRoomListType.PUBLIC_WITH_FRIENDS);
            }
            // The other two public lists are requested in both cases, so each tab switch sends
            // three list requests.
            _processActionService.ListRoomsRequestAction(pRoomListType.PUBLIC_ONLY_FRIEND);
            _processActionService.ListRoomsRequestAction(pRoomListType.PUBLIC_WITHOUT_FRIENDS);
        }

        /// <summary>
        /// Called from SetState and from the view's own StateSet event.
        /// </summary>
        private void RequestRooms(OwnedRoomWindowState state)
        {
            switch (state)
            {
                case OwnedRoomWindowState.Creative:
                    _currentGameTypeFilter = pGameMode.CREATIVE;
                    RequestRoomLists();
                    break;
                case OwnedRoomWindowState.Survival:
                    _currentGameTypeFilter = pGameMode.SURVIVAL;
                    RequestRoomLists();
                    break;
                case OwnedRoomWindowState.OwnMaps:
                    // The owned list is not split by game mode, so _currentGameTypeFilter is left
                    // unchanged.
                    _processActionService.ListRoomsRequestAction(pRoomListType.OWNED);
                    _view.ShowOwnMapsPartial();
                    break;
                default:
                    SLogger.LogException(new ArgumentOutOfRangeException("state", state, null));
                    break;
            }
        }

        private void SetListsContent(OwnedRoomsFilter filter)
        {
            _view.SetListsContent(_ownedRoomListModels[filter], filter);
        }

        private void SetState(OwnedRoomWindowState state)
        {
            // The view switches tabs before the requests go out, so responses land in the tab
            // being shown.
            _view.SetState(state);
            RequestRooms(state);
        }
    }
}
