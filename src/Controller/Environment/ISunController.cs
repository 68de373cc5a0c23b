/*
 * Declares an interface without members; implementing it requires nothing.
 */
namespace Planet.Controller.Environment
{
    public interface ISunController
    {
    }
}
