/*
 * An empty interface; implementers need to provide no members.
 */
namespace Planet.Controller.Environment
{
    public interface IWeatherController
    {
    }
}
