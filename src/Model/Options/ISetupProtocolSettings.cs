using System.Collections.Generic;

namespace Planet.Model.Options
{
    /// <summary>
    /// Settings that the server hands the client when the protocol is set up.
    /// </summary>
    public interface ISetupProtocolSettings
    {
        /// <summary>
        /// Ids of the templates that a new room can be built from.
        /// </summary>
        List<int> MapTemplateIds { get; }

        int MaxChunkRentDays { get; }

        int MaxChunksPerRentAction { get; }

        int WorldHeight { get; }
    }
}
