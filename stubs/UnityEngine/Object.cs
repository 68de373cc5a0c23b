// Stand-in for Unity's UnityEngine.Object: a named engine object that can be destroyed; null-like once destroyed.
using System;

namespace UnityEngine
{
    public class Object
    {
        private string _name = "";
        private bool _destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        internal virtual void MarkDestroyed()
        {
            _destroyed = true;
        }

        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            // This marks the object destroyed at once, so obj == null holds right after the call,
            // whereas Unity puts off destruction until the end of the current frame.
            obj.OnDestroyed();
        }

        internal virtual void OnDestroyed()
        {
            MarkDestroyed();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            return original.CloneObject();
        }

        internal virtual Object CloneObject()
        {
            var copy = (Object)MemberwiseClone();
            copy._name = _name + "(Clone)";
            return copy;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a._destroyed;
            bool bNull = ReferenceEquals(b, null) || b._destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj._destroyed;
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return _name + " (" + GetType().FullName + ")";
        }
    }
}
