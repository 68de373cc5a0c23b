// Stand-in for Uniject's ITransform: a testable view of a Unity Transform.
using UnityEngine;

namespace Uniject
{
    public interface ITransform
    {
        Transform Transform { get; }

        GameObject GameObject { get; }

        ITransform Parent { get; set; }

        Vector3 LocalPosition { get; set; }

        ITransform Find(string path);
    }
}
