// Stand-in for Uniject's ResourceAttribute: a constructor parameter loaded from Resources, a GameObject placed in the scene.
using System;
using UnityEngine;

namespace Uniject.Impl
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public class ResourceAttribute : Attribute
    {
        public ResourceAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public string ScenePath { get; set; }

        public string Name { get; set; }

        public bool DontCreateDuplicates { get; set; }

        public object Load(Type type)
        {
            if (type != typeof(TestableGameObject))
            {
                return Resources.Load(Path, type);
            }
            GameObject prefab = Resources.Load<GameObject>(Path);
            string name = Name ?? prefab.name;
            Transform parent = string.IsNullOrEmpty(ScenePath) ? null : UnityInjector.FindOrCreateInScene(ScenePath);
            if (DontCreateDuplicates)
            {
                GameObject existing = UnityInjector.FindChild(parent, name);
                if (existing != null)
                {
                    return new TestableGameObject(existing);
                }
            }
            GameObject obj = UnityEngine.Object.Instantiate(prefab);
            obj.name = name;
            if (parent != null)
            {
                obj.transform.parent = parent;
            }
            return new TestableGameObject(obj);
        }
    }
}
