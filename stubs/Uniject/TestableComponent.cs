// Stand-in for Uniject's TestableComponent: fills [Specify] fields from the object's children.
using System;
using System.Reflection;
using Uniject.Impl;
using UnityEngine;

namespace Uniject
{
    public class TestableComponent : ITestableComponent
    {
        private const BindingFlags DeclaredFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public TestableComponent(TestableGameObject obj)
        {
            Obj = obj;
            for (Type type = GetType(); type != null && type != typeof(TestableComponent); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(DeclaredFields))
                {
                    SpecifyAttribute specify = field.GetCustomAttribute<SpecifyAttribute>();
                    if (specify != null)
                    {
                        field.SetValue(this, Specified(field.FieldType, specify.Path));
                    }
                }
                foreach (PropertyInfo property in type.GetProperties(DeclaredFields))
                {
                    SpecifyAttribute specify = property.GetCustomAttribute<SpecifyAttribute>();
                    if (specify != null)
                    {
                        property.SetValue(this, Specified(property.PropertyType, specify.Path));
                    }
                }
            }
        }

        public TestableGameObject Obj { get; private set; }

        private object Specified(Type type, string path)
        {
            GameObject target = string.IsNullOrEmpty(path)
                ? Obj.GameObject
                : UnityInjector.FindOrCreate(Obj.GameObject.transform, path).gameObject;
            if (type == typeof(GameObject))
            {
                return target;
            }
            if (type == typeof(TestableGameObject))
            {
                return new TestableGameObject(target);
            }
            if (type.IsAssignableFrom(typeof(UnityTransform)))
            {
                return new UnityTransform(target);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                Component component = target.GetComponent(type);
                return component != null ? component : target.AddComponent(type);
            }
            if (UnityInjector.Kernel == null)
            {
                throw new InvalidOperationException("No kernel to build the view " + type + " at '" + path + "' of " + GetType());
            }
            return UnityInjector.Kernel.Get(type, new TestableGameObject(target));
        }
    }
}
