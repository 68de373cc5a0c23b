// Stand-in for Uniject's injector glue: the kernel in use and the scene look-ups behind [Resource] and [Specify].
using System.Collections.Generic;
using Ninject;
using UnityEngine;

namespace Uniject.Impl
{
    public static class UnityInjector
    {
        // Set by each StandardKernel when it is built; [Specify] views are built through it.
        public static IKernel Kernel { get; set; }

        public static Transform FindOrCreateInScene(string path)
        {
            string[] names = path.Split('/');
            GameObject root = FindChild(null, names[0]);
            if (root == null)
            {
                root = new GameObject(names[0]);
            }
            return FindOrCreate(root.transform, names, 1);
        }

        public static Transform FindOrCreate(Transform start, string path)
        {
            return FindOrCreate(start, path.Split('/'), 0);
        }

        public static GameObject FindChild(Transform parent, string name)
        {
            if (parent != null)
            {
                Transform child = parent.Find(name);
                return child == null ? null : child.gameObject;
            }
            foreach (GameObject root in GameObject.SceneRoots)
            {
                if (root.name == name)
                {
                    return root;
                }
            }
            return null;
        }

        private static Transform FindOrCreate(Transform start, IList<string> names, int from)
        {
            Transform current = start;
            for (int i = from; i < names.Count; i++)
            {
                Transform child = current.Find(names[i]);
                if (child == null)
                {
                    child = new GameObject(names[i]).transform;
                    child.parent = current;
                }
                current = child;
            }
            return current;
        }
    }
}
