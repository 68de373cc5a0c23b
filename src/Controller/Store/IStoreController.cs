/*
 * Declares no members; a class implementing it need add nothing.
 */
namespace Planet.Controller.Store
{
    public interface IStoreController
    {
    }
}
