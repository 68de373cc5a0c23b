namespace Planet.Service.Network
{
    using System;

    /// <summary>
    /// The action service of offline play: each sent action is raised to the local server instead
    /// of going over the network.
    /// </summary>
    public interface ILocalProcessActionService : IProcessActionService
    {
        event Action<ProtoAction> Sent;
    }
}
