/*
 * An empty interface with no members, so implementing it requires nothing.
 */
namespace Planet.Controller.Audio
{
    public interface IAudioController
    {
    }
}
