using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Options
{
    /// <summary>
    /// Holds the settings set by the server's protocol setup.
    /// </summary>
    public class SetupProtocolSettings : ISetupProtocolSettings
    {
        public SetupProtocolSettings()
        {
            MapTemplateIds = new List<int>();
            // Offline, the values come from the settings data file, one "Name=Value" line each.
            var values = new Dictionary<string, int>();
            foreach (string line in Resources.Load<TextAsset>("Settings/SetupProtocolSettings").text.Split('\n'))
            {
                string[] pair = line.Split('=');
                if (pair.Length == 2)
                {
                    values[pair[0].Trim()] = int.Parse(pair[1]);
                }
            }
            MaxChunkRentDays = values["MaxChunkRentDays"];
            MaxChunksPerRentAction = values["MaxChunksPerRentAction"];
            WorldHeight = values["WorldHeight"];
        }

        public List<int> MapTemplateIds { get; set; }

        public int MaxChunkRentDays { get; set; }

        public int MaxChunksPerRentAction { get; set; }

        public int WorldHeight { get; set; }
    }
}
