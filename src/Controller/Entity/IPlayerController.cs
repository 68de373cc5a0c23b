namespace Planet.Controller.Entity
{
    using Planet.Controller.Inventory;
    using Planet.Tools.Map;

    using UnityEngine;

    /// <summary>
    /// The local player: its id, position, health and food, inventory and current item.
    /// </summary>
    public interface IPlayerController
    {
        /// <summary>
        /// Raised after each move or turn with the position, yaw, pitch, the time of the move in
        /// milliseconds, whether the block position changed, landing and movement type.
        /// </summary>
        event System.Action<Vector3, float, float, long, bool, bool?, protocol.pMovementType?> TransformChanged;

        long Id { get; }

        Vector3 Position { get; set; }

        Vector3i Position3I { get; }

        int Health { get; set; }

        int FoodPoints { get; set; }

        int CurrentItemSlot { get; }

        IPlayerInventoryController InventoryController { get; }

        void InitializeCurrentItem(int slot);

        void RestoreCameraPosition();

        /// <summary>
        /// Active true lets the player move and turn once the world around it is built.
        /// </summary>
        void Initialize(bool active);

        /// <summary>
        /// Gives the movement input of this frame (x sideways, y forward, along the facing); Stop
        /// drops it.
        /// </summary>
        void Move(Vector2 direction);

        void Look(Quaternion rotation);

        void Stop();

        void PlayWaterFlowSound(bool play);

        void PlayLavaFlowSound(bool play);
    }
}
