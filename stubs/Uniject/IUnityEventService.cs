// Stand-in for Uniject's IUnityEventService: the engine's per-frame events for plain (non-MonoBehaviour) classes.
using System;

namespace Uniject.Impl
{
    public interface IUnityEventService
    {
        event Action Update;
    }
}
