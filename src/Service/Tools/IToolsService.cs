/*
 * Gives callers read access to the tools service's setup protocol settings.
 */
using Planet.Model.Options;

namespace Planet.Service.Tools
{
    public interface IToolsService
    {
        ISetupProtocolSettings SetupProtocolSettings { get; }
    }
}
