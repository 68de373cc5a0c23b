// Stands in for the game's server, which is not rebuilt: it keeps the rooms in memory and answers
// the owned rooms actions that the client's action service sends, with protocol events handed to
// the client's event factory a frame later, as replies over the network would arrive.
using System;
using System.Collections.Generic;
using System.Linq;
using Planet;
using Planet.Model.Network.Protobuf;
using Planet.Model.Options;
using Planet.Service.Network;
using protocol;
using Uniject.Impl;

namespace Host
{
    public class GameServer
    {
        public const int MaxRoomsPerPlayer = 3;
        public const int RoomLifetimeDays = 30;
        public static readonly int[] MapTemplateIds = { 1, 2, 3 };

        private readonly IProtoEventFactory _eventFactory;
        private readonly IProcessEventService _processEventService;
        private readonly Queue<pMessage> _replies = new Queue<pMessage>();
        // All rooms are this player's: the stand-in serves one player, who has no friends here.
        private readonly List<pRoom> _rooms = new List<pRoom>();
        private long _nextRoomId = 1;

        public GameServer(ILocalProcessActionService processActionService, IProtoEventFactory eventFactory,
            IProcessEventService processEventService, IUnityEventService unityEventService, ISetupProtocolSettings setupProtocolSettings)
        {
            _eventFactory = eventFactory;
            _processEventService = processEventService;
            // What the server's protocol setup hands the client.
            ((SetupProtocolSettings)setupProtocolSettings).MapTemplateIds = MapTemplateIds.ToList();
            processActionService.Sent += OnSent;
            unityEventService.Update += SendReplies;
        }

        private void OnSent(ProtoAction action)
        {
            // Read back from the bytes, as the server would receive them.
            pMessage message = ProtoBuf.Serializer.DeepClone(action.Msg);
            switch (message.type)
            {
                case pMessage.Type.LIST_ROOMS_ACTION:
                    ListRooms(message.list_rooms_action.type);
                    break;
                case pMessage.Type.CREATE_ROOM_ACTION:
                    CreateRoom(message.create_room_action.room);
                    break;
                case pMessage.Type.EDIT_ROOM_ACTION:
                    EditRoom(message.edit_room_action.room);
                    break;
                case pMessage.Type.DELETE_ROOM_ACTION:
                    DeleteRoom(message.delete_room_action.room_id);
                    break;
            }
        }

        /// <summary>
        /// Public lists hold the rooms open to everybody: the top by likes, the top by online and the
        /// newest. The friends' lists are empty, as the player has no friends here.
        /// </summary>
        private void ListRooms(pRoomListType type)
        {
            IEnumerable<pRoom> publicRooms = _rooms.Where(r => r.join_privilege == pMapPrivilege.EVERYBODY);
            IEnumerable<pRoom> rooms;
            switch (type)
            {
                case pRoomListType.OWNED:
                    rooms = _rooms;
                    break;
                case pRoomListType.PUBLIC_WITH_FRIENDS:
                    rooms = publicRooms.OrderByDescending(r => r.likes);
                    break;
                case pRoomListType.PUBLIC_WITHOUT_FRIENDS:
                    rooms = publicRooms.OrderByDescending(r => r.id);
                    break;
                default:
                    rooms = Enumerable.Empty<pRoom>();
                    break;
            }
            var roomListEvent = new pRoomListEvent { type = type };
            roomListEvent.rooms.AddRange(rooms);
            Reply(new pMessage { type = pMessage.Type.ROOM_LIST_EVENT, room_list_event = roomListEvent });
        }

        private void CreateRoom(pRoom room)
        {
            if (_rooms.Count >= MaxRoomsPerPlayer)
            {
                Fail(ActionError.MAPS_COUNT_LIMITATION, pMessage.Type.ROOM_CREATE);
                return;
            }
            if (!IsNameAvailable(room.name, 0))
            {
                Fail(ActionError.ROOM_NAME_IS_NOT_AVAILABLE, pMessage.Type.ROOM_CREATE);
                return;
            }
            _rooms.Add(new pRoom
            {
                id = _nextRoomId++,
                name = room.name,
                join_privilege = room.join_privilege,
                edit_privilege = room.edit_privilege,
                game_mode = room.game_mode,
                template_id = room.template_id,
                days_till_expiration = RoomLifetimeDays
            });
            Succeed(pMessage.Type.ROOM_CREATE);
        }

        /// <summary>
        /// The name and the privileges change; the game mode and the template stay.
        /// </summary>
        private void EditRoom(pRoom room)
        {
            pRoom stored = _rooms.FirstOrDefault(r => r.id == room.id);
            if (stored == null)
                return;
            if (!IsNameAvailable(room.name, room.id))
            {
                Fail(ActionError.ROOM_NAME_IS_NOT_AVAILABLE, pMessage.Type.ROOM_EDIT);
                return;
            }
            stored.name = room.name;
            stored.join_privilege = room.join_privilege;
            stored.edit_privilege = room.edit_privilege;
            Succeed(pMessage.Type.ROOM_EDIT);
        }

        private void DeleteRoom(long roomId)
        {
            if (_rooms.RemoveAll(r => r.id == roomId) > 0)
                Succeed(pMessage.Type.ROOM_DELETE);
        }

        /// <summary>
        /// A name is taken when another room has it in any letter case; a blank name is never free.
        /// </summary>
        private bool IsNameAvailable(string name, long roomId)
        {
            return !string.IsNullOrWhiteSpace(name)
                && !_rooms.Any(r => r.id != roomId && string.Equals(r.name, name.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private void Succeed(pMessage.Type actionType)
        {
            Reply(new pMessage
            {
                type = pMessage.Type.ACTION_SUCCEEDED_EVENT,
                action_succeeded_event = new pActionSucceededEvent { action_type = actionType }
            });
        }

        private void Fail(ActionError error, pMessage.Type actionType)
        {
            Reply(new pMessage
            {
                type = pMessage.Type.ACTION_FAILED_EVENT,
                action_failed_event = new pActionFailedEvent { error_code = error, action_type = actionType }
            });
        }

        private void Reply(pMessage message)
        {
            _replies.Enqueue(ProtoBuf.Serializer.DeepClone(message));
        }

        private void SendReplies()
        {
            while (_replies.Count > 0)
            {
                _eventFactory.Create(_replies.Dequeue()).ProcessEvent(_processEventService);
            }
        }
    }
}
