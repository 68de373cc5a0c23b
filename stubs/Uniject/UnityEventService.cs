// Stand-in for Uniject's UnityEventService: raises Update once a frame when the start calls OnUpdate.
using System;

namespace Uniject.Impl
{
    public class UnityEventService : IUnityEventService
    {
        public event Action Update;

        public void OnUpdate()
        {
            Action handler = Update;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
