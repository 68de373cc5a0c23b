// Stand-in for Uniject's ITransform: a testable view of a Unity Transform.
using UnityEngine;

namespace Uniject
{
    public interface ITransform
    {
        Transform Transform { get; }

        GameObject GameObject { get; }

        ITransform Parent { get; set; }

        Vector3 Position { get; set; }

        Vector3 LocalPosition { get; set; }

        Vector3 LocalScale { get; set; }

        Quaternion Rotation { get; set; }

        Vector3 Forward { get; }

        ITransform Find(string path);
    }
}
