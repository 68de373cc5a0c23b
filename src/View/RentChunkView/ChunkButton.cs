/*
 * Shows one chunk on the rent map as a sized, positioned button named after its coordinates.
 * Rentability paints the background from a fixed colour table, and Selected toggles a mark object.
 * NGUI click and press callbacks drive the two events. A press records its start time, and on
 * release the held duration decides whether LongPressed fires. After a long press, the click that
 * follows the release is swallowed.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Tools.Map;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.RentChunkView
{
    /// <summary>
    /// One chunk cell on the rent chunk map: its colour shows the rentability, a click toggles the
    /// selection and a press held for LongPressSeconds reports the chunk instead.
    /// </summary>
    public class ChunkButton : RuntimeInstantiatedItem, IChunkButton
    {
        /// <summary>
        /// Hold threshold in seconds, compared against Time.time differences; a hold of exactly one
        /// second counts as long because the test is &gt;=.
        /// </summary>
        private const float LongPressSeconds = 1f;

        /// <summary>
        /// Holds four statuses; setting Rentability to any status not listed here makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ChunkRentStatus, Color> RentStatusColors = new Dictionary<ChunkRentStatus, Color>
            {
                {ChunkRentStatus.Available, Color.green},
                {ChunkRentStatus.SpawnZone, Color.grey},
                {ChunkRentStatus.RentedByOtherPlayer, Color.red},
                {ChunkRentStatus.NonRentable, Color.black},
            };

        [Specify("Background")]
        private UISprite _background;
        [Specify("Selected")]
        private GameObject _selectedMark;

        private Vector2i _chunkPosition;
        private ChunkRentStatus _rentability;
        private float _pressTime;
        private bool _longPressed;

        public event Action<IChunkButton> Clicked;
        public event Action<Vector2i> LongPressed;

        public ChunkButton([Resource("Prefabs/View/Game/RentChunk/ChunkButton")] TestableGameObject obj)
            : base(obj)
        {
            UIEventListener listener = UIEventListener.Get(Obj.GameObject);
            listener.onClick = OnClick;
            listener.onPress = OnPress;
            Selected = false;
        }

        public ChunkRentStatus Rentability
        {
            get { return _rentability; }
            set
            {
                _rentability = value;
                _background.color = RentStatusColors[value];
            }
        }

        public bool Selected
        {
            get { return _selectedMark.activeSelf; }
            set { _selectedMark.SetActive(value); }
        }

        public void Initialize(ITransform buttonsContainer, Vector2i chunkPosition, Vector3 screeenPosition, float size)
        {
            // Passes the container and a name built from the coordinates, e.g. chunk (3, -2) gives
            // "3,-2".
            Initialize(buttonsContainer, string.Format("{0},{1}", chunkPosition.X, chunkPosition.Z));
            _chunkPosition = chunkPosition;
            Obj.Transform.LocalPosition = screeenPosition;
            // Size is truncated to whole pixels for a square background, e.g. 31.8 gives 31 by 31.
            _background.SetDimensions((int)size, (int)size);
        }

        private void OnClick(GameObject go)
        {
            // The release that ends a long press is no click.
            if (_longPressed)
            {
                _longPressed = false;
                return;
            }
            // Only an available chunk can be selected; the others are reported as they are.
            Selected = !Selected && Rentability == ChunkRentStatus.Available;
            if (Clicked != null)
            {
                Clicked(this);
            }
        }

        private void OnPress(GameObject go, bool isPressed)
        {
            if (isPressed)
            {
                // Resets the flag so that a stale long press from an earlier gesture cannot
                // swallow this gesture's click.
                _pressTime = Time.time;
                _longPressed = false;
                return;
            }
            // Example: pressed at 10.2 s and released at 11.5 s gives 1.3 >= 1, so this counts as
            // a long press and the next click is ignored.
            _longPressed = Time.time - _pressTime >= LongPressSeconds;
            if (_longPressed && LongPressed != null)
            {
                LongPressed(_chunkPosition);
            }
        }
    }
}
