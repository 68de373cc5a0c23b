/*
 * A base for items built at runtime. Initialize reparents, renames and activates the object.
 * Release destroys the object and returns an empty list of further releasables.
 */
using System.Collections.Generic;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.Shared
{
    public abstract class RuntimeInstantiatedItem : TestableComponent, IRuntimeInstantiatedItem
    {
        protected RuntimeInstantiatedItem(TestableGameObject obj) : base(obj)
        {
        }

        /// <summary>
        /// Moves the item under the parent, names it and shows it.
        /// </summary>
        public void Initialize(ITransform parent, string objName)
        {
            Obj.Transform.Parent = parent;
            Obj.GameObject.name = objName;
            Obj.SetActive(true);
        }

        public virtual IList<IReleasable> Release()
        {
            Obj.Destroy();
            return new List<IReleasable>();
        }
    }
}
