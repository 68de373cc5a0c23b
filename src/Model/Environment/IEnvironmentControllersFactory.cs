/*
 * Factory with one creation method for each environment controller: clouds, sun, stars, moon, sky
 * camera and weather.
 */
using Planet.Controller.Environment;
using Planet.Tools;

namespace Planet.Model.Environment
{
    public interface IEnvironmentControllersFactory
    {
        ICloudsController CreateCloudsController();

        ISunController CreateSunController();

        IStarsController CreateStarsController();

        IMoonController CreateMoonController();

        ISkyCameraController CreateSkyCameraController();

        IWeatherController CreateWeatherController();
    }
}
