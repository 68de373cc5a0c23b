// Stand-in for Unity's Resources: reads data files from the Resources folder beside the program; other assets (prefabs, fonts, meshes...) come back blank, as no art is shipped.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] _textExtensions = { ".bytes", ".txt" };

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        /// <summary>A data file as a TextAsset (null when missing); a GameObject or component as a blank prefab; any other asset blank.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            var name = Path.GetFileName(path);
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                var file = FindDataFile(path);
                if (file != null)
                {
                    return LoadFile(file);
                }
                if (systemTypeInstance == typeof(TextAsset))
                {
                    return null;
                }
            }
            // A GameObject or component request gets a new blank prefab even when no such asset
            // exists, unlike Unity, which gives null for a missing asset.
            if (systemTypeInstance.IsAssignableFrom(typeof(GameObject)))
            {
                return GameObject.CreatePrefab(name);
            }
            if (typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                var prefab = GameObject.CreatePrefab(name);
                return prefab.GetComponent(systemTypeInstance) ?? prefab.AddComponent(systemTypeInstance);
            }
            var blank = (Object)Activator.CreateInstance(systemTypeInstance, true);
            blank.name = name;
            return blank;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var found = new List<T>();
            if (typeof(T).IsAssignableFrom(typeof(TextAsset)))
            {
                var directory = Path.Combine(RootDirectory, path);
                if (Directory.Exists(directory))
                {
                    foreach (var file in Directory.GetFiles(directory))
                    {
                        if (Array.IndexOf(_textExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                        {
                            found.Add((T)(Object)LoadFile(file));
                        }
                    }
                }
            }
            // With no data files found, a type other than TextAsset still gets a one-element array
            // holding a blank asset, where Unity gives an empty array.
            if (found.Count == 0 && typeof(T) != typeof(TextAsset))
            {
                found.Add(Load<T>(path));
            }
            return found.ToArray();
        }

        public static void UnloadUnusedAssets()
        {
        }

        private static string RootDirectory
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        private static TextAsset LoadFile(string file)
        {
            var asset = new TextAsset(File.ReadAllBytes(file));
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }

        private static string FindDataFile(string path)
        {
            foreach (var extension in _textExtensions)
            {
                var file = Path.Combine(RootDirectory, path + extension);
                if (File.Exists(file))
                {
                    return file;
                }
            }
            return null;
        }
    }
}
