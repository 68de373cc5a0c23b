// Stand-in for Uniject's SpecifyAttribute: marks a field that TestableComponent fills from the object or a child path.
using System;

namespace Uniject.Impl
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SpecifyAttribute : Attribute
    {
        public SpecifyAttribute()
        {
        }

        public SpecifyAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        // Children are made wherever missing, as the prefabs here are blank.
        public bool CreateIfMissing { get; set; }
    }
}
