/*
 * Loads the English text table once, on the first Get, and answers lookups by section and key from
 * a dictionary. Each nested class exposes one section's keys as properties. A line is split at its
 * first '=', so the text may itself contain '='. Lines with no '=', or with '=' first, are
 * skipped, and a later line with the same key replaces an earlier one. A missing key returns the
 * bare key, not the section-qualified one, so a missing Windows.Ok shows as "Ok".
 */
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Enums
{
    /// <summary>
    /// The game's texts, read from the English table in Resources/Localization: one "Section.Key=Text"
    /// line each.
    /// </summary>
    public static class LangResources
    {
        /// <summary>
        /// Stays null until the first Get. It is then filled once and kept for the life of the
        /// process, so the table is never read again.
        /// </summary>
        private static Dictionary<string, string> _texts;

        /// <summary>
        /// The text of the key in the section; a key with no text shows as itself.
        /// </summary>
        public static string Get(string key, string section)
        {
            // The load runs inside Get, so the first lookup pays for reading and splitting the
            // whole file.
            if (_texts == null)
            {
                _texts = new Dictionary<string, string>();
                // Splitting at '\n' leaves a '\r' at the end of each line of a CRLF file; it is
                // trimmed from the text below. If no asset is found, Load returns null and reading
                // .text throws a NullReferenceException.
                foreach (string line in Resources.Load<TextAsset>("Localization/English").text.Split('\n'))
                {
                    // Only the first '=' splits: "Windows.Ok=Ok = go" gives the key "Windows.Ok"
                    // and the text "Ok = go".
                    int separator = line.IndexOf('=');
                    // separator > 0 skips lines with no '=' (IndexOf gives -1) and lines starting
                    // with '=' (0), whose key would be empty.
                    if (separator > 0)
                    {
                        // The key part is kept as written, spaces included, and must match
                        // "Section.Key" exactly. Only '\r' is trimmed from the text, so trailing
                        // spaces stay. Assigning through the indexer lets a duplicate key
                        // overwrite the earlier line instead of throwing.
                        _texts[line.Substring(0, separator)] = line.Substring(separator + 1).TrimEnd('\r');
                    }
                }
            }
            string text;
            // Section and key are joined with a dot, so Get("Cancel", "Windows") looks up
            // "Windows.Cancel"; on a miss the caller sees "Cancel".
            return _texts.TryGetValue(section + "." + key, out text) ? text : key;
        }

        /// <summary>
        /// ChunkRent section. Each property calls Get on every read, so reading one in a loop
        /// repeats the string join and the dictionary lookup each time. The key strings are written
        /// out in each getter, so renaming a property does not change the key it reads.
        /// </summary>
        public static class ChunkRent
        {
            public static string Available
            {
                get { return Get("Available", "ChunkRent"); }
            }

            public static string ChunkList
            {
                get { return Get("ChunkList", "ChunkRent"); }
            }

            public static string ChunksCount
            {
                get { return Get("ChunksCount", "ChunkRent"); }
            }

            public static string ChunksPrice
            {
                get { return Get("ChunksPrice", "ChunkRent"); }
            }

            public static string LongPressTip
            {
                get { return Get("LongPressTip", "ChunkRent"); }
            }

            public static string NotEnoughCoins
            {
                get { return Get("NotEnoughCoins", "ChunkRent"); }
            }

            public static string NotRentableChunk
            {
                get { return Get("NotRentableChunk", "ChunkRent"); }
            }

            public static string Occupied
            {
                get { return Get("Occupied", "ChunkRent"); }
            }

            public static string Rent
            {
                get { return Get("Rent", "ChunkRent"); }
            }

            /// <summary>
            /// The slider window passes RentChunk and Rent to its view's SetParameters, together
            /// with Common.Days and Windows.Cancel.
            /// </summary>
            public static string RentChunk
            {
                get { return Get("RentChunk", "ChunkRent"); }
            }

            public static string Selected
            {
                get { return Get("Selected", "ChunkRent"); }
            }

            public static string SpawnChunk
            {
                get { return Get("SpawnChunk", "ChunkRent"); }
            }

            public static string YouHave
            {
                get { return Get("YouHave", "ChunkRent"); }
            }

            public static string YourChunk
            {
                get { return Get("YourChunk", "ChunkRent"); }
            }
        }

        /// <summary>
        /// Common section. Its Name reads "Common.Name", a different entry from OwnedRooms.Name,
        /// although both fall back to "Name".
        /// </summary>
        public static class Common
        {
            public static string CreativeMode
            {
                get { return Get("CreativeMode", "Common"); }
            }

            /// <summary>
            /// The slider window uses Days as the label of its value.
            /// </summary>
            public static string Days
            {
                get { return Get("Days", "Common"); }
            }

            public static string EmptyHere
            {
                get { return Get("EmptyHere", "Common"); }
            }

            public static string Name
            {
                get { return Get("Name", "Common"); }
            }

            public static string QuitToTitle
            {
                get { return Get("QuitToTitle", "Common"); }
            }

            public static string Refresh
            {
                get { return Get("Refresh", "Common"); }
            }

            public static string Respawn
            {
                get { return Get("Respawn", "Common"); }
            }

            public static string SingleplayerCreativeMode
            {
                get { return Get("SingleplayerCreativeMode", "Common"); }
            }

            public static string SingleplayerSurvivalMode
            {
                get { return Get("SingleplayerSurvivalMode", "Common"); }
            }

            public static string SurvivalMode
            {
                get { return Get("SurvivalMode", "Common"); }
            }
        }

        /// <summary>
        /// MainMenu section; MapSelect falls back to "MapSelect" when the table has no
        /// MainMenu.MapSelect line.
        /// </summary>
        public static class MainMenu
        {
            public static string MapSelect
            {
                get { return Get("MapSelect", "MainMenu"); }
            }
        }

        /// <summary>
        /// OwnedRooms section. Name, All and Type resolve only to "OwnedRooms." entries, whatever
        /// other sections hold under the same key names.
        /// </summary>
        public static class OwnedRooms
        {
            public static string AccessType
            {
                get { return Get("AccessType", "OwnedRooms"); }
            }

            public static string All
            {
                get { return Get("All", "OwnedRooms"); }
            }

            public static string Create
            {
                get { return Get("Create", "OwnedRooms"); }
            }

            public static string Entries
            {
                get { return Get("Entries", "OwnedRooms"); }
            }

            public static string Expire
            {
                get { return Get("Expire", "OwnedRooms"); }
            }

            public static string FriendsAccess
            {
                get { return Get("FriendsAccess", "OwnedRooms"); }
            }

            public static string FriendsFilter
            {
                get { return Get("FriendsFilter", "OwnedRooms"); }
            }

            public static string Likes
            {
                get { return Get("Likes", "OwnedRooms"); }
            }

            public static string MapType
            {
                get { return Get("MapType", "OwnedRooms"); }
            }

            public static string Modify
            {
                get { return Get("Modify", "OwnedRooms"); }
            }

            public static string MyMaps
            {
                get { return Get("MyMaps", "OwnedRooms"); }
            }

            public static string Name
            {
                get { return Get("Name", "OwnedRooms"); }
            }

            public static string Newest
            {
                get { return Get("Newest", "OwnedRooms"); }
            }

            public static string PrivateAccess
            {
                get { return Get("PrivateAccess", "OwnedRooms"); }
            }

            public static string Save
            {
                get { return Get("Save", "OwnedRooms"); }
            }

            public static string TopByLikes
            {
                get { return Get("TopByLikes", "OwnedRooms"); }
            }

            public static string TopByOnline
            {
                get { return Get("TopByOnline", "OwnedRooms"); }
            }

            public static string Type
            {
                get { return Get("Type", "OwnedRooms"); }
            }
        }

        /// <summary>
        /// Tutorial section; TutorialTitle falls back to "TutorialTitle" when the table has no
        /// Tutorial.TutorialTitle line.
        /// </summary>
        public static class Tutorial
        {
            public static string TutorialTitle
            {
                get { return Get("TutorialTitle", "Tutorial"); }
            }
        }

        /// <summary>
        /// Windows section, used for dialog texts such as the slider window's Cancel button. A
        /// missing key shows the key name itself on the button.
        /// </summary>
        public static class Windows
        {
            public static string Benchmark
            {
                get { return Get("Benchmark", "Windows"); }
            }

            public static string BenchmarkResult
            {
                get { return Get("BenchmarkResult", "Windows"); }
            }

            public static string Cancel
            {
                get { return Get("Cancel", "Windows"); }
            }

            public static string ChunkRented
            {
                get { return Get("ChunkRented", "Windows"); }
            }

            public static string DeleteRoom
            {
                get { return Get("DeleteRoom", "Windows"); }
            }

            public static string Error
            {
                get { return Get("Error", "Windows"); }
            }

            public static string InsufficientFunds
            {
                get { return Get("InsufficientFunds", "Windows"); }
            }

            public static string InsufficientFundsStore
            {
                get { return Get("InsufficientFundsStore", "Windows"); }
            }

            public static string InvalidRoomName
            {
                get { return Get("InvalidRoomName", "Windows"); }
            }

            public static string No
            {
                get { return Get("No", "Windows"); }
            }

            public static string NonRentableChunk
            {
                get { return Get("NonRentableChunk", "Windows"); }
            }

            public static string Ok
            {
                get { return Get("Ok", "Windows"); }
            }

            public static string PrivateChunk
            {
                get { return Get("PrivateChunk", "Windows"); }
            }

            public static string RoomLimitExceeded
            {
                get { return Get("RoomLimitExceeded", "Windows"); }
            }

            public static string SelectRentChunks
            {
                get { return Get("SelectRentChunks", "Windows"); }
            }

            public static string SpawnZoneChunk
            {
                get { return Get("SpawnZoneChunk", "Windows"); }
            }

            public static string TeleportToChunk
            {
                get { return Get("TeleportToChunk", "Windows"); }
            }

            public static string Yes
            {
                get { return Get("Yes", "Windows"); }
            }
        }
    }
}
