/*
 * Declares the network connection contract. It has calls to connect, stop, disconnect plainly or
 * gracefully, report user activity and process spinner interrupts. Its events cover connection
 * success or interruption, reconnecting, network errors, quitting, needed client updates, sent
 * actions, the connection-lost dialog and disconnection.
 */
namespace Planet.Controller.Network
{
    using System;
    using Planet.Enums;

    public interface IConnectionService
    {
        event Action<bool> ConnectingInterrupted;

        event Action<bool> ConnectionSuccessful;

        bool GameWithFocus { get; set; }

        bool IsConnected { get; }

        event Action NetworkErrorHappened;

        event Action PerformQuit;

        event Action Reconnecting;

        event Action<ClientUpdateUrgency, string> UpdateNeeded;

        void Stop(bool connectingToTheOtherServer = false);

        void Connect();

        void Disconnect();

        void GracefulDisconnect();

        void ProcessSpinnerInterrupt(bool process);

        event Action ConnectionLostDialogShown;

        event Action<ProtoAction> ActionSent;

        void UserActivity();

        event Action Disconnected;
    }
}
