/*
 * Declares a releasable contract that is shown for a block face given as a Rect and can be hidden
 * again.
 */
namespace Planet.Controller.Game.Survival
{
    using Uniject.Interface;
    using UnityEngine;

    public interface IBackgroundBlockController : IReleasable
    {
        void Show(Rect blockFace);

        void Hide();
    }
}
