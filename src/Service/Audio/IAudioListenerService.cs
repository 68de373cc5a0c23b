/*
 * Switches the active audio listener between a menu listener and a game listener; the game
 * listener is passed in separately.
 */
namespace Planet.Service.Audio
{
    using UnityEngine;

    public interface IAudioListenerService
    {
        void SwitchToMenuListener();

        void SwitchToGameListener();

        void SetGameAudioListener(AudioListener audioListener);
    }
}
