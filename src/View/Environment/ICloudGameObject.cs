/*
 * Declares no members, so implementing it asks for nothing.
 */
namespace Planet.View.Environment
{
    public interface ICloudGameObject
    {
    }
}
