using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.UIRootInheritor
{
    /// <summary>
    /// The scene's "UI Root", which holds the screens and whose widget they anchor to.
    /// </summary>
    public class UIRootInheritor : TestableComponent, IUIRootInheritor
    {
        public UIRootInheritor([Resource("Prefabs/UI Root", DontCreateDuplicates = true)] TestableGameObject obj) : base(obj)
        {
        }

        public Transform Transform
        {
            get { return Obj.Transform.Transform; }
        }
    }
}
