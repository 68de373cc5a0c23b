using UnityEngine;

namespace Planet.View.UIRootInheritor
{
    /// <summary>
    /// The UI root that screens anchor their widgets to.
    /// </summary>
    public interface IUIRootInheritor
    {
        Transform Transform { get; }
    }
}
