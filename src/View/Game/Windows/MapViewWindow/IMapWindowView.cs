/*
 * Offsettable map window that is initialized with a position, teleport button text, map type and a
 * spawn-zone drop-down list with its selection, keeps the last valid coordinates and reports home
 * and teleport clicks.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;
using Planet.View.Shared.DropDown.DropDownItem;
using protocol;
using Uniject;

namespace Planet.View.Game.Windows.MapViewWindow
{
    public interface IMapWindowView : IOffsettableView
    {
        event Action HomeButtonClick;
        /// <summary>
        /// The argument is nullable, so a teleport click can arrive without a position.
        /// </summary>
        event Action<Vector2i?> TeleportButtonClick;
		
        ITransform DropDownTransform { get; }
        Vector3i LastCorrectCoordinates { get; }

        bool ProcessFingerGestures { get; set; }

        void Initialize(Vector2i position, string teleportButtonText, MapType mapType,
	        List<IDropDownItem<pSpawnZone>> list, pSpawnZone selectedSpawnZone);
        void SetLastMapPosition(Vector3i lastMapPosition);
    }
}
