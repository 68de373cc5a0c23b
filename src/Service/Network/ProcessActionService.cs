/*
 * Sends the client's actions by raising Sent rather than writing to a network. Each helper builds
 * one protocol action object and passes it to SendAction. SendAction drops actions whose required
 * game state differs from the one last set by SetGameState, logs those marked for logging, and
 * then calls OnSent. Release detaches every subscriber of Sent.
 */
namespace Planet.Service.Network
{
    using System;
    using System.Collections.Generic;

    using Planet.Enums;
    using Planet.Model.Network.Protobuf.Action;

    using Uniject.Interface;

    /// <summary>
    /// The client's action service. With no connection it raises each action through Sent, where
    /// the local server answers it.
    /// </summary>
    public class ProcessActionService : ILocalProcessActionService
    {
        public event Action<ProtoAction> Sent;

        public GameState GameState { get; private set; }

        public void SetGameState(GameState gameState)
        {
            GameState = gameState;
        }

        public void SendAction(ProtoAction action)
        {
            // Actions for another game state are dropped without notice to the caller. Until
            // SetGameState is called, only actions that require the enum's default value go
            // through.
            if (action.RequiredGameState != GameState)
            {
                return;
            }

            if (action.Logging)
            {
                Console.WriteLine("Action: " + action);
            }

            // OnSent is virtual, so a subclass can change how an accepted action is delivered.
            OnSent(action);
        }

        public void CreateRoomAction(protocol.pRoom room)
        {
            SendAction(new CreateRoomAction(room));
        }

        public void DeleteRoomAction(long roomId)
        {
            SendAction(new DeleteRoomAction(roomId));
        }

        public void EditRoomAction(protocol.pRoom room)
        {
            SendAction(new EditRoomAction(room));
        }

        public void JoinMapAction()
        {
            SendAction(new JoinMapAction());
        }

        public void LeaveMapAction()
        {
            SendAction(new LeaveMapAction());
        }

        public void ListRoomsRequestAction(protocol.pRoomListType type)
        {
            SendAction(new ListRoomsAction(type));
        }

        public void RespawnAction()
        {
            SendAction(new RespawnAction());
        }

        public IList<IReleasable> Release()
        {
            // Clearing the event detaches all subscribers, so they receive no further actions.
            // Nothing else is held, so an empty list is returned.
            Sent = null;
            return new List<IReleasable>();
        }

        protected virtual void OnSent(ProtoAction action)
        {
            var handler = Sent;
            if (handler != null)
            {
                handler(action);
            }
        }
    }
}
