/*
 * An empty interface: it declares no members for implementers to provide.
 */
namespace Planet.Controller.Account
{
    public interface IAccountController
    {
    }
}
