namespace Planet.Service
{
    using System;
    using Uniject.Impl;
    using UnityEngine;

    /// <summary>
    /// Reads the keyboard once a frame and raises EscapePressed for the escape key, unless the
    /// service is disabled or locked.
    /// </summary>
    public class KeyboardInputService : IKeyboardInputService
    {
        private bool _enabled = true;

        public KeyboardInputService(IUnityEventService unityEventService)
        {
            unityEventService.Update += Update;
        }

        public bool Lock { get; set; }

        public event Action EscapePressed;

        public void Enable()
        {
            _enabled = true;
        }

        public void Disable()
        {
            _enabled = false;
        }

        public void SetIsNewBlockSelected(bool isNewBlock)
        {
        }

        private void Update()
        {
            if (!_enabled || Lock || !Input.GetKeyDown(KeyCode.Escape))
            {
                return;
            }
            Action handler = EscapePressed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
