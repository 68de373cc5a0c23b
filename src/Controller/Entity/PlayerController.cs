namespace Planet.Controller.Entity
{
    using Planet.Controller.Inventory;
    using Planet.Model.Entity;
    using Planet.Model.Map;
    using Planet.Tools.Map;

    using UnityEngine;

    public class PlayerController : IPlayerController, IPlayer
    {
        /// <summary>
        /// Walking speed in blocks a second.
        /// </summary>
        private const float WalkSpeed = 4.3f;

        private readonly Uniject.Impl.IUnityEventService _unityEventService;
        private Vector2 _direction;
        private bool _active;
        private readonly IAccount _account;
        private readonly PlayerEntity _entity;

        public PlayerController(IAccount account, IMap map, IPlayerInventoryController inventoryController,
            Uniject.Impl.IUnityEventService unityEventService)
        {
            _unityEventService = unityEventService;
            Rotation = Quaternion.identity;
            _account = account;
            _entity = new PlayerEntity(map);
            InventoryController = inventoryController;
        }

        public long Id
        {
            get { return _account.PlayerId; }
        }

        public Vector3 Position
        {
            get { return _entity.Position; }
            set { _entity.Position = value; }
        }

        public Vector3i Position3I
        {
            get { return new Vector3i(Mathf.FloorToInt(Position.x), Mathf.FloorToInt(Position.y), Mathf.FloorToInt(Position.z)); }
        }

        public int Health
        {
            get { return _entity.Health; }
            set { _entity.Health = value; }
        }

        public int FoodPoints { get; set; }

        public int CurrentItemSlot { get; private set; }

        public IPlayerInventoryController InventoryController { get; private set; }

        public void InitializeCurrentItem(int slot)
        {
            CurrentItemSlot = slot;
        }

        /// <summary>
        /// The camera is lowered only by the death view, which this build does not show, so the
        /// camera is already in place.
        /// </summary>
        public void RestoreCameraPosition()
        {
        }

        public event System.Action<Vector3, float, float, long, bool, bool?, protocol.pMovementType?> TransformChanged;

        public Quaternion Rotation { get; private set; }

        public void Initialize(bool active)
        {
            if (active && !_active)
            {
                _unityEventService.Update += UnityEventServiceOnUpdate;
            }
            else if (!active && _active)
            {
                _unityEventService.Update -= UnityEventServiceOnUpdate;
            }
            _active = active;
        }

        public void Move(Vector2 direction)
        {
            _direction = direction;
        }

        public void Look(Quaternion rotation)
        {
            Rotation = rotation;
            OnTransformChanged(false);
        }

        public void Stop()
        {
            _direction = Vector2.zero;
        }

        /// <summary>
        /// The flow sounds are the audio engine's; there is none to play them here.
        /// </summary>
        public void PlayWaterFlowSound(bool play)
        {
        }

        public void PlayLavaFlowSound(bool play)
        {
        }

        /// <summary>
        /// Steps the player along the input given since the last frame, turned to where it faces,
        /// at walking speed; the input is used up, so moving on takes a Move each frame.
        /// </summary>
        private void UnityEventServiceOnUpdate()
        {
            if (_direction == Vector2.zero)
            {
                return;
            }
            Vector3i block = Position3I;
            Position += Rotation * new Vector3(_direction.x, 0, _direction.y) * (WalkSpeed * Time.deltaTime);
            _direction = Vector2.zero;
            OnTransformChanged(Position3I != block);
        }

        private void OnTransformChanged(bool changedBlock)
        {
            var handler = TransformChanged;
            if (handler != null)
            {
                Vector3 angles = Rotation.eulerAngles;
                handler(Position, angles.y, angles.x, (long)(Time.time * 1000), changedBlock, null, null);
            }
        }
    }
}
