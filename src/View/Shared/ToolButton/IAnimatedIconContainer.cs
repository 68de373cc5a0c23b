/*
 * Pooled container for icon animations: Initialize takes icon textures, source and target
 * positions and a source slot, and AnimationFinished passes the container itself back to the
 * handler.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
    public interface IAnimatedIconContainer : IRuntimeInstantiatedItem, IPoolable, IReleasable, ITestableComponent
    {
        event Action<IAnimatedIconContainer> AnimationFinished;

        int SourceSlot { get; }

        void Initialize(UITexture[] iconTextures, Vector3 sourcePosition, Vector3 targetPosition, int sourceSlot);
    }
}
