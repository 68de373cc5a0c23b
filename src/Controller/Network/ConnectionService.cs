namespace Planet.Controller.Network
{
    using System;
    using Planet.Enums;

    /// <summary>
    /// Stand-in for the client's connection to the game server, which this part of the game does
    /// not hold: play here is offline, so there is no connection to open or close.
    /// </summary>
    public class ConnectionService : IConnectionService
    {
        public event Action<bool> ConnectingInterrupted;

        public event Action<bool> ConnectionSuccessful;

        public event Action NetworkErrorHappened;

        public event Action PerformQuit;

        public event Action Reconnecting;

        public event Action<ClientUpdateUrgency, string> UpdateNeeded;

        public event Action ConnectionLostDialogShown;

        public event Action<ProtoAction> ActionSent;

        public event Action Disconnected;

        public bool GameWithFocus { get; set; }

        public bool IsConnected
        {
            get { return false; }
        }

        public void Stop(bool connectingToTheOtherServer = false)
        {
        }

        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        public void GracefulDisconnect()
        {
        }

        public void ProcessSpinnerInterrupt(bool process)
        {
        }

        public void UserActivity()
        {
        }
    }
}
