/*
 * Stores the setup protocol settings given to its constructor and returns that same object; only
 * this class can reassign it.
 */
using Planet.Model.Options;

namespace Planet.Service.Tools
{
    public class ToolsService : IToolsService
    {
        public ToolsService(ISetupProtocolSettings setupProtocolSettings)
        {
            SetupProtocolSettings = setupProtocolSettings;
        }

        public ISetupProtocolSettings SetupProtocolSettings { get; private set; }
    }
}
