/*
 * Declares the IMediaShareService interface, which has no members for implementers to provide.
 */
namespace Planet.Service.MediaShare
{
    public interface IMediaShareService
    {
    }
}
