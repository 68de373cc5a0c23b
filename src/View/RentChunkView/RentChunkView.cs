/*
 * Shows a minimap grid of chunk buttons around a central chunk, lets the player pick chunks to
 * rent, and passes rent, chunk-list, teleport and unavailable-chunk actions out through events.
 * The constructor wires the fixed buttons and anchors the widgets. Init then places the camera and
 * player arrow, destroys the old buttons and schedules DisplayChunkButtons through the delayed
 * launcher, which builds a square of buttons keyed by chunk position. Clicks rebuild
 * SelectedChunks from the buttons' Selected flags, and UpdateRentPriceLegend turns that list into
 * a count, a price and a rent-button state. Release unhooks handlers and hands every chunk button
 * back to the caller to release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using Planet.Enums;
using UnityEngine;

namespace Planet.View.RentChunkView
{
    public class RentChunkView : InteractableView, IRentChunkView
    {
        #region View fields

        [Specify("Legend/Available")]
        private UILabel _availableLabel;
        [Specify("BackButton")]
        private UIButtonAdv _backButton;
        [Specify("Buttons")]
        private GameObject _buttonsContainer;
        [Specify("Camera")]
        private Transform _cameraTransform;
        [Specify("ChunkListButton")]
        private UIButtonAdv _chunkListButton;
        [Specify("RentLegend/Count")]
        private UILabel _chunksCountLabel;
        [Specify("RentLegend/Price")]
        private UILabel _chunksPriceLabel;
        [Specify("Legend")]
        private UIWidget _legendWidget;
        [Specify("Legend/LongPressTip")]
        private UILabel _longPressLabel;
        /// <summary>
        /// Bound to the same path as the next field: this one is the GameObject that
        /// DisplayChunkButtons shows or hides, the next is its label.
        /// </summary>
        [Specify("Legend/NotRentable")]
        private GameObject _notRentableGameObject;
        [Specify("Legend/NotRentable")]
        private UILabel _notRentableLabel;
        [Specify("Legend/RentByOther")]
        private UILabel _occupiedLabel;
        [Specify("PlayerArrow")]
        private UISprite _playerArrow;
        [Specify("RentButton")]
        private UIButtonAdv _rentButton;
        [Specify("RentButton/Label")]
        private UILabel _rentLabel;
        [Specify("Legend/Selected")]
        private UILabel _selectedLabel;
        [Specify("Legend/Spawn")]
        private UILabel _spawnLabel;
        [Specify("Title/Label")]
        private UILabel _title;
        [Specify("Title/Background")]
        private UIWidget _titleWidget;
        [Specify("RentLegend/YouHave")]
        private UILabel _youHaveLabel;
        [Specify("Legend/RentByMe")]
        private UILabel _yourChunkLabel;

        #endregion
        #region Fields

        /// <summary>
        /// Divided by the UI root's Y scale in SetMinimapCameraPosition to give the camera's local
        /// height.
        /// </summary>
        private const float MinimapCameraHeight = 300f;

        private readonly IDelayedStartLauncher _delayedStartLauncher;
        /// <summary>
        /// Spacing and size of one chunk button per look radius, which is also the grid step in
        /// GetScreenPosition. Only radii 2 to 6 have entries, so any other radius throws a
        /// KeyNotFoundException. At radius 3 the 7×7 grid spans 7 × 56 = 392 units.
        /// </summary>
        private readonly Dictionary<int, float> _lookRadiusToButtonSize = new Dictionary<int, float>
            {
                {6, 30f},
                {5, 36f},
                {4, 43f},
                {3, 56f},
                {2, 78f},
            };
        /// <summary>
        /// Orthographic camera size per look radius, using the same keys as the button-size table.
        /// A smaller radius gives a smaller size, which zooms in so the fewer, larger buttons still
        /// line up with the map.
        /// </summary>
        private readonly Dictionary<int, int> _lookRadiusToCameraSize = new Dictionary<int, int>
            {
                {6, 130},
                {5, 110},
                {4, 90},
                {3, 70},
                {2, 50},
            };
        private readonly IMap _map;
        private readonly Vector3 _scale;

        private IGenericFactory<IChunkButton> _chunkButtonFactory;

        /// <summary>
        /// Filled by DisplayChunkButtons. Init empties it after destroying the button objects, and
        /// Release empties it after handing the buttons back.
        /// </summary>
        private Dictionary<Vector2i, IChunkButton> _chunkButtons = new Dictionary<Vector2i, IChunkButton>();
        /// <summary>
        /// Cap set by Init and checked on each chunk click.
        /// </summary>
        private int _maxChunksPerRentAction;
        /// <summary>
        /// Centre of the grid. Set by SetMinimapCameraPosition, and GetScreenPosition measures
        /// every offset from it.
        /// </summary>
        private Vector2i _minimapCameraChunkPosition;

        #endregion
        #region Events

        /// <summary>
        /// Rebuilt from the buttons' Selected flags by RefreshSelectedChunks. Init clears it unless
        /// selections are being restored, and so does UpdateRentPriceLegend with reset.
        /// </summary>
        public List<IChunk> SelectedChunks { get; private set; }

        public event Action ChunkListButtonClicked;
        public event Action RentButtonClicked;
        public event Action<Vector2i> TeleportToChunk;
        public event Action<ChunkRentStatus> UnavailableChunkClicked;

        #endregion

        /// <summary>
        /// Drops all external subscribers and unhooks the fixed buttons. It then appends each chunk
        /// button to the base class's release list, so the caller releases them along with the
        /// view.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            RentButtonClicked = null;
            ChunkListButtonClicked = null;
            UnavailableChunkClicked = null;
            TeleportToChunk = null;
            _backButton.Clicked -= OnEscapePressed;
            _rentButton.Clicked -= OnRentButtonClicked;
            _chunkListButton.Clicked -= OnChunkListButtonClicked;
            _chunkButtonFactory = null;

            var result = base.Release();
            foreach (var chunkButton in _chunkButtons)
            {
                result.Add(chunkButton.Value);
            }            

            _chunkButtons.Clear();
            _chunkButtons = null;
            return result;
        }
        #region Constructor

        public RentChunkView([Resource("Prefabs/View/Game/RentChunk", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
            IUIRootInheritor rootInheritor,
            IGenericFactory<IChunkButton> chunkButtonFactory,
            IDelayedStartLauncher delayedStartLauncher,
            IMap map)
            : base(obj)
        {
            _map = map;
            // Captured once here. SetMinimapCameraPosition divides world coordinates by this scale
            // to get local space.
            _scale = rootInheritor.Transform.localScale;
            _backButton.Clicked += OnEscapePressed;
            _rentButton.Clicked += OnRentButtonClicked;
            _chunkListButton.Clicked += OnChunkListButtonClicked;

            _titleWidget.SetAnchor(rootInheritor.Transform);
            _legendWidget.SetAnchor(rootInheritor.Transform);
            _chunkButtonFactory = chunkButtonFactory;
            SelectedChunks = new List<IChunk>();

            _backButton.Background.SetAnchor(rootInheritor.Transform);
            _rentButton.Background.SetAnchor(rootInheritor.Transform);
            _chunkListButton.Background.SetAnchor(rootInheritor.Transform);
            _delayedStartLauncher = delayedStartLauncher;
        }
        #endregion
        #region External methods

        /// <summary>
        /// Order matters here. The camera centre is set before the arrow position is computed,
        /// because GetScreenPosition is relative to it. The new buttons are created later by the
        /// delayed action. Until that runs, _chunkButtons stays empty, so SetChunkRentable changes
        /// nothing.
        /// </summary>
        public void Init(Vector2i centralChunkPosition,
            int chunkletLookRadius, Vector2i playerChunkPosition,
            float playerRotation, bool restoreSelectedChunks, int maxChunksPerRentAction)
        {
            _maxChunksPerRentAction = maxChunksPerRentAction;
            if (!restoreSelectedChunks)
            {
                SelectedChunks.Clear();
            }
            SetMinimapCameraPosition(centralChunkPosition);

            _cameraTransform.GetComponent<Camera>().orthographicSize = _lookRadiusToCameraSize[chunkletLookRadius];

            // Mirrors the heading for the UI's Z rotation: a player rotation of 90 gives an arrow
            // rotation of 270.
            _playerArrow.transform.rotation = Quaternion.Euler(0, 0, 360 - playerRotation);
            _playerArrow.transform.localPosition = GetScreenPosition(chunkletLookRadius, playerChunkPosition);

            foreach (var chunkButton in _chunkButtons.Values)
            {
                chunkButton.Obj.Destroy();
            }
            _chunkButtons.Clear();

            _delayedStartLauncher.PerformAction(() => DisplayChunkButtons(chunkletLookRadius, restoreSelectedChunks),
                10, true, false);
        }

        /// <summary>
        /// Updates only a chunk whose button is currently on the grid. Positions outside the grid
        /// are ignored.
        /// </summary>
        public void SetChunkRentable(IChunk chunk)
        {
            if (_chunkButtons.ContainsKey(chunk.Position))
            {
                _chunkButtons[chunk.Position].Rentability = chunk.RentStatus;
            }
        }

        /// <summary>
        /// Sums DailyRentPrice over SelectedChunks. The price label is white when the sum is 0, red
        /// when the sum is greater than coinsAmount, and green otherwise. For example, with 100
        /// coins and prices 40 and 70, the sum is 110, so the label is red and the rent button is
        /// disabled. A sum of exactly 100 stays green.
        /// </summary>
        public void UpdateRentPriceLegend(long coinsAmount, bool reset = false)
        {
            if (reset)
            {
                SelectedChunks.Clear();
            }
            _chunksCountLabel.text = string.Format(LangResources.ChunkRent.ChunksCount, SelectedChunks.Count);
            _youHaveLabel.text = string.Format(LangResources.ChunkRent.YouHave, coinsAmount);
            var selectedChunksSum = SelectedChunks.Sum(x => x.DailyRentPrice);
            _chunksPriceLabel.text = string.Format(LangResources.ChunkRent.ChunksPrice, selectedChunksSum);
            var color = Color.green;
            var isInsufficient = false;
            if (selectedChunksSum == 0)
            {
                color = Color.white;
            }
            else if (selectedChunksSum > coinsAmount)
            {
                color = Color.red;
                isInsufficient = true;
            }
            _chunksPriceLabel.color = color;
            ProcessInsufficientFunds(isInsufficient);
        }

        #endregion
        #region Internal methods

        /// <summary>
        /// SelectedChunks still holds the count from before this click. If that count has reached
        /// the cap, the clicked button is set back to unselected before the list is rebuilt. With a
        /// cap of 3 and 3 chunks already picked, a fourth click leaves the selection at 3. The
        /// button's rentability is then reported on every click, whatever its status.
        /// </summary>
        private void ChunkButtonOnClicked(IChunkButton chunkButton)
        {
            if (SelectedChunks.Count >= _maxChunksPerRentAction)
            {
                chunkButton.Selected = false;
            }
            RefreshSelectedChunks();
            OnUnavailableChunkClicked(chunkButton.Rentability);
        }

        /// <summary>
        /// A long press on a grid button asks subscribers to teleport to that chunk's position.
        /// </summary>
        private void ChunkButtonOnLongPressed(Vector2i chunkPosition)
        {
            if (TeleportToChunk != null)
            {
                TeleportToChunk(chunkPosition);
            }
        }

        private void OnChunkListButtonClicked()
        {
            if (ChunkListButtonClicked != null)
            {
                ChunkListButtonClicked();
            }
        }

        /// <summary>
        /// Rebuilds the selection first, so RentButtonClicked subscribers read SelectedChunks as it
        /// matches the buttons at this moment.
        /// </summary>
        protected virtual void OnRentButtonClicked()
        {
            RefreshSelectedChunks();
            if (RentButtonClicked != null)
            {
                RentButtonClicked();
            }
        }

        protected virtual void OnUnavailableChunkClicked(ChunkRentStatus chunkRentStatus)
        {
            if (UnavailableChunkClicked != null)
            {
                UnavailableChunkClicked(chunkRentStatus);
            }
        }

        /// <summary>
        /// Sets only the fixed captions. The count, coins and price labels are written by
        /// UpdateRentPriceLegend.
        /// </summary>
        protected override void UpdateLocalization()
        {
            _title.text = LangResources.ChunkRent.RentChunk;
            _rentLabel.text = LangResources.ChunkRent.Rent;
            _availableLabel.text = LangResources.ChunkRent.Available;
            _selectedLabel.text = LangResources.ChunkRent.Selected;
            _yourChunkLabel.text = LangResources.ChunkRent.YourChunk;
            _occupiedLabel.text = LangResources.ChunkRent.Occupied;
            _spawnLabel.text = LangResources.ChunkRent.SpawnChunk;
            _notRentableLabel.text = LangResources.ChunkRent.NotRentableChunk;
            _chunkListButton.Label.text = LangResources.ChunkRent.ChunkList;
            _longPressLabel.text = LangResources.ChunkRent.LongPressTip;
        }

        /// <summary>
        /// Creates one button per chunk from centre minus radius to centre plus radius on both
        /// axes, inclusive, so radius 2 gives 5 × 5 = 25 buttons. A stub chunk is shown as
        /// NonRentable. The legend's not-rentable row appears only if at least one button on the
        /// grid is NonRentable.
        /// </summary>
        private void DisplayChunkButtons(int radius, bool restoreSelectedChunks)
        {
            var isNotRentableChunkVisible = false;

            SLogger.Log(SLogger.LogComponents.GUI, () => "DisplayChunkButtons with radius: " + radius);

            var containerTransform = new UnityTransform(_buttonsContainer);
            for (var i = _minimapCameraChunkPosition.X - radius; i <= _minimapCameraChunkPosition.X + radius; i++)
            {
                for (var j = _minimapCameraChunkPosition.Z - radius; j <= _minimapCameraChunkPosition.Z + radius; j++)
                {
                    var chunkPosition = new Vector2i(i, j);

                    var chunk = _map.GetChunk(chunkPosition);
                    var chunkButton = _chunkButtonFactory.Create();
                    chunkButton.Initialize(containerTransform,
                        chunkPosition,
                        GetScreenPosition(radius, chunkPosition),
                        _lookRadiusToButtonSize[radius]);
                    if (chunk.IsStub)
                    {
                        chunkButton.Rentability = ChunkRentStatus.NonRentable;
                    }
                    else
                    {
                        chunkButton.Rentability = chunk.RentStatus;
                    }

                    // Restoring depends on the map returning chunks that SelectedChunks.Contains
                    // recognises as the ones selected before.
                    if (restoreSelectedChunks && SelectedChunks.Contains(chunk))
                    {
                        chunkButton.Selected = true;
                    }
                    chunkButton.Clicked += ChunkButtonOnClicked;
                    chunkButton.LongPressed += ChunkButtonOnLongPressed;
                    _chunkButtons[chunkPosition] = chunkButton;

                    // Once a NonRentable button has been seen, the flag stays true for the rest of
                    // the loop.
                    if (!isNotRentableChunkVisible)
                    {
                        isNotRentableChunkVisible = chunkButton.Rentability == ChunkRentStatus.NonRentable;
                    }
                }
            }
            _notRentableGameObject.SetActive(isNotRentableChunkVisible);
        }

        /// <summary>
        /// Map X becomes screen X and map Z becomes screen Y, each scaled by the button size. At
        /// radius 4 (size 43), chunk (12, 7) with centre (10, 10) gives (86, -129, 0).
        /// </summary>
        private Vector3 GetScreenPosition(int chunkletLookRadius, Vector2i currentChunkPosition)
        {
            return new Vector3(
                (currentChunkPosition.X - _minimapCameraChunkPosition.X) * _lookRadiusToButtonSize[chunkletLookRadius],
                (currentChunkPosition.Z - _minimapCameraChunkPosition.Z) * _lookRadiusToButtonSize[chunkletLookRadius]);
        }

        /// <summary>
        /// When the store is enabled, the rent button is left untouched. Otherwise, insufficient
        /// funds swap the caption, grey the background and disable the collider so the button
        /// cannot be clicked.
        /// </summary>
        private void ProcessInsufficientFunds(bool isInsufficient)
        {
            if (PlatformDependentConstants.StoreEnabled)
            {
                return;
            }
            _rentLabel.text = isInsufficient
                ? LangResources.ChunkRent.NotEnoughCoins
                : LangResources.ChunkRent.Rent;
            _rentButton.BackgroundSprite.color = isInsufficient
                ? Color.grey
                : Color.white;
            _rentButton.GetComponent<Collider>().enabled = !isInsufficient;
        }

        /// <summary>
        /// Scans every grid button and looks up its chunk from the map for each selected position.
        /// The Contains check keeps one entry per chunk.
        /// </summary>
        private void RefreshSelectedChunks()
        {
            SelectedChunks.Clear();
            foreach (var chunkPosition in _chunkButtons.Keys)
            {
                if (_chunkButtons[chunkPosition].Selected)
                {
                    var chunk = _map.GetChunk(chunkPosition);
                    if (!SelectedChunks.Contains(chunk))
                    {
                        SelectedChunks.Add(chunk);
                    }
                }
            }
        }

        private void SetMinimapCameraPosition(Vector2i chunkPosition)
        {
            // Stored before the camera moves, so button and arrow positions share this centre.
            _minimapCameraChunkPosition = chunkPosition;
            var worldCameraPosition = Chunk.ToWorldPosition(chunkPosition, Vector3i.Zero);

            // World coordinates are divided by the UI root scale to get local space. Half a
            // chunk's width, scaled the same way, is added on X and Z, and the height is scaled by
            // Y.
            _cameraTransform.localPosition = new Vector3(
                worldCameraPosition.X / _scale.x + Chunk.Size / (2 * _scale.x), 
                MinimapCameraHeight / _scale.y,
                worldCameraPosition.Z / _scale.z + Chunk.Size / (2 * _scale.z));
        }



        #endregion
    }
}
