/*
 * Runs the create/edit form for an owned room, writing every change straight into the `pRoom`
 * passed to `Show` and handing that same object to `Saved` when the button is pressed.
 * `UpdateLocalization` builds the label dictionaries and the three drop-downs. `Show` depends on
 * those dictionaries, because it looks up the room's access, edit and game-mode values in them.
 * The access choice also steers the modify drop-down: a secret join privilege copies itself into
 * the edit privilege and locks that drop-down. Template rows are registered through
 * `SetTemplateItem` and keyed by id, so the room's template id must already be registered when the
 * form is shown.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.Localization;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using protocol;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Room = Planet.Model.View.OwnedRooms.Room;

namespace Planet.View.OwnedRooms
{
	public class CreateOwnedRoomPartialView : View, ICreateOwnedRoomPartialView
	{
		[Specify("AccessDropDown", CreateIfMissing = true)]
		private readonly ArrowDropDown<string> _accessDropDown;
		[Specify("AccessLabel")]
		private readonly UILabel _accessLabel;
		[Specify("TemplateList/Block")]
		private readonly UIPanel _blockingPanel;
		[Specify("CreateButton")]
		private readonly UIButtonAdv _createButton;
		[Specify("GameModeLabel")]
		private readonly UILabel _gameModeLabel;
		[Specify("GameModeDropDown", CreateIfMissing = true)]
		private readonly ArrowDropDown<string> _gameTypeDropDown;
		[Specify("TemplateList/ScrollView/Container")]
		private readonly UIGrid _itemsGrid;
		[Specify("TemplateList")]
		private readonly UISprite _listBackground;
		[Specify("ModifyDropDown", CreateIfMissing = true)]
		private readonly ArrowDropDown<string> _modifyDropDown;
		[Specify("ModifyLabel")]
		private readonly UILabel _modifyLabel;
		[Specify("NameInput")]
		private readonly UIInput _roomName;
		[Specify("NameLabel")]
		private readonly UILabel _roomNameLabel;
		[Specify("TemplateList/ScrollView")]
		private readonly UIScrollViewAdv _scrollView;
		[Specify]
		private readonly UIWidget _widget;
		/// <summary>
		/// Pool that supplies the item rows for all three drop-downs.
		/// </summary>
		private readonly IPoolableFactory<IStringDropDownItem> _dropDownItemFactory;
		/// <summary>
		/// The three drop-downs, iterated by `CloseDropDowns` so that only one stays open at a
		/// time.
		/// </summary>
		private readonly ArrowDropDown<string>[] _dropDowns;
		private readonly ITransform _templatesParent;
		/// <summary>
		/// Registered template rows keyed by template id; `SelectTemplate` looks ids up here and
		/// throws for an id that was never registered.
		/// </summary>
		private readonly Dictionary<int, ITemplateListItem> _templatesDictionary = new Dictionary<int, ITemplateListItem>();
		private Dictionary<string, string> _accessDropDownItems;
		/// <summary>
		/// The room being edited; all handlers mutate this instance in place.
		/// </summary>
		private pRoom _currentRoom;
		/// <summary>
		/// Grid column count captured at construction, compared later in `ListBackgroundOnChange`
		/// to choose the scroll pivot.
		/// </summary>
		private readonly int _defaultMaxPerLine;
		private Dictionary<string, string> _gameTypeDropDownItems;
		/// <summary>
		/// Starts at 0, so the first `SelectTemplate` deselects a previous row only if a template
		/// with id 0 was registered.
		/// </summary>
		private int _selectedTemplateId;

		public CreateOwnedRoomPartialView(TestableGameObject obj, IPoolableFactory<IStringDropDownItem> dropDownItemFactory, ILocalizationService localizationService) :
				base(obj, localizationService)
		{
			_dropDownItemFactory = dropDownItemFactory;
			_templatesParent = new UnityTransform(_itemsGrid.gameObject);
			EventDelegate.Add(_roomName.onChange, RoomNameInputOnChanged);
			_createButton.Clicked += OnSaved;
			_accessDropDown.Clicked += OnAccessDropDownClicked;
			// Any drop-down changing state closes the other two.
			_accessDropDown.DropDownStateChanged += a => CloseDropDowns(_accessDropDown);
			_modifyDropDown.Clicked += OnModifyDropDownClicked;
			_modifyDropDown.DropDownStateChanged += a => CloseDropDowns(_modifyDropDown);
			_gameTypeDropDown.Clicked += OnGameTypeDropDownClicked;
			_gameTypeDropDown.DropDownStateChanged += a => CloseDropDowns(_gameTypeDropDown);
			// A click on the view's own widget closes every drop-down, because a null active
			// drop-down matches none of them.
			UIEventListener.Get(_widget.gameObject).onClick += a => WidgetOnClick();
			_dropDowns = new[]
			{
					_accessDropDown,
					_modifyDropDown,
					_gameTypeDropDown
			};
			_listBackground.onChange += ListBackgroundOnChange;
			_defaultMaxPerLine = _itemsGrid.maxPerLine;
		}

		public event Action<pRoom> Saved;

		/// <summary>
		/// Closes every drop-down except `activeDropDown` and does nothing while the view is
		/// hidden.
		/// </summary>
		public void CloseDropDowns(DropDown<string> activeDropDown = null)
		{
			if (!IsShown)
				return;

			foreach (var dropDown in _dropDowns)
			{
				if (dropDown != activeDropDown)
					dropDown.Close();
			}
		}

		/// <summary>
		/// Uses the id as both row name and text; `Dictionary.Add` throws if the same id is
		/// registered twice.
		/// </summary>
		public void SetTemplateItem(int id, ITemplateListItem templateListItem)
		{
			templateListItem.Initialize(_templatesParent, id.ToString(), id.ToString());
			_templatesDictionary.Add(id, templateListItem);
			templateListItem.Clicked += () => SelectTemplate(id);
		}

		/// <summary>
		/// `_currentRoom` is set before `SetAccessType` because that method reads the join
		/// privilege from it. A stored privilege with no `EditAccess` name converts to a numeric
		/// string, which is missing from `_accessDropDownItems` and throws. In edit mode the game
		/// type is locked and greyed, the blocking panel over the template list is activated, and
		/// the button reads Save instead of Create.
		/// </summary>
		public void Show(pRoom room, bool edit)
		{
			Show();
			_currentRoom = room;
			_roomName.value = _currentRoom.name;
			var value = ((EditAccess)room.join_privilege).ToString();
			SetAccessType(value);
			value = ((EditAccess)room.edit_privilege).ToString();
			_modifyDropDown.Update(value, _accessDropDownItems[value]);
			value = room.game_mode.ToGameType().ToString();
			_gameTypeDropDown.Update(value, _gameTypeDropDownItems[value]);
			_gameTypeDropDown.Active = !edit;
			_gameModeLabel.color = edit ? Color.gray : Color.white;
			SelectTemplate(room.template_id);
			_scrollView.Reset();

			_blockingPanel.cachedGameObject.SetActive(edit);
			_createButton.Label.text = edit ? LangResources.OwnedRooms.Save : LangResources.OwnedRooms.Create;
		}

		private void OnAccessDropDownClicked(string itemName)
		{
			// The parsed `EditAccess` value is cast to `pMapPrivilege`, so the numeric values of
			// the two enums must correspond. The privilege is stored before `SetAccessType` runs
			// because that method checks it.
			_currentRoom.join_privilege = (pMapPrivilege)Enum.Parse(typeof(EditAccess), itemName);
			SetAccessType(itemName);
			_accessDropDown.Close();
		}

		private void OnGameTypeDropDownClicked(string itemName)
		{
			// Drop-down keys are `GameType` names, parsed case-insensitively as `pGameMode`, so
			// each `GameType` name must also name a `pGameMode` member.
			_currentRoom.game_mode = (pGameMode)Enum.Parse(typeof(pGameMode), itemName, true);
			_gameTypeDropDown.Update(itemName, _gameTypeDropDownItems[itemName]);
			_gameTypeDropDown.Close();
		}

		private void OnModifyDropDownClicked(string itemName)
		{
			_currentRoom.edit_privilege = (pMapPrivilege)Enum.Parse(typeof(EditAccess), itemName);
			_modifyDropDown.Update(itemName, _accessDropDownItems[itemName]);
			_modifyDropDown.Close();
		}

		/// <summary>
		/// Raises `Saved` with the same room object the form has been editing; nothing is copied.
		/// </summary>
		private void OnSaved()
		{
			var handler = Saved;
			if (handler != null)
				handler(_currentRoom);
		}

		/// <summary>
		/// Access and modify share one label dictionary, because both choose among the same
		/// `EditAccess` values.
		/// </summary>
		protected override void UpdateLocalization()
		{
			_roomNameLabel.text = LangResources.Common.Name;
			_accessLabel.text = LangResources.OwnedRooms.AccessType;
			_gameModeLabel.text = LangResources.OwnedRooms.MapType;
			_modifyLabel.text = LangResources.OwnedRooms.Modify;
			_accessDropDownItems = new Dictionary<string, string>
			{
					{EditAccess.Private.ToString(), LangResources.OwnedRooms.PrivateAccess},
					{EditAccess.Friends.ToString(), LangResources.OwnedRooms.FriendsAccess},
					{EditAccess.All.ToString(), LangResources.OwnedRooms.All}
			};
			_gameTypeDropDownItems = new Dictionary<string, string>
			{
					{GameType.Survival.ToString(), GameType.Survival.ToLocalizedString()},
					{GameType.Creative.ToString(), GameType.Creative.ToLocalizedString()}
			};
			// Hands back all previously created items before the three drop-downs are rebuilt with
			// freshly localized labels.
			_dropDownItemFactory.PutAll();
			InitializeDropDown(_accessDropDown, _accessDropDownItems, UIPopupList.Position.Above);
			InitializeDropDown(_modifyDropDown, _accessDropDownItems, UIPopupList.Position.Above);
			InitializeDropDown(_gameTypeDropDown, _gameTypeDropDownItems, UIPopupList.Position.Below);
		}

		/// <summary>
		/// Creates one pooled item per dictionary entry, keyed by the enum name and labelled with
		/// the localized text, then leaves the drop-down closed.
		/// </summary>
		private void InitializeDropDown(DropDown<string> dropDown, Dictionary<string, string> items, UIPopupList.Position position)
		{
			var itemsList = new List<IDropDownItem<string>>();
			foreach (var item in items)
			{
				var dropDownItem = _dropDownItemFactory.Create();
				dropDownItem.Initialize(dropDown.ItemsTransform, item.Key, item.Value, dropDown.LabelColor);
				itemsList.Add(dropDownItem);
			}
			dropDown.Initialize(itemsList, position);
			dropDown.Close();
		}

		/// <summary>
		/// Fits as many columns as whole cells fit the background, e.g. width 700 with cellWidth
		/// 200 gives 3. If that is fewer than the default column count, content is pinned to the
		/// top; otherwise it is centred.
		/// </summary>
		private void ListBackgroundOnChange()
		{
			_itemsGrid.maxPerLine = Mathf.FloorToInt(_listBackground.width / _itemsGrid.cellWidth);
			_itemsGrid.Reposition();
			_scrollView.contentPivot = _defaultMaxPerLine > _itemsGrid.maxPerLine ? UIWidget.Pivot.Top : UIWidget.Pivot.Center;
			_scrollView.Reset();
		}

		private void RoomNameInputOnChanged()
		{
			// The field keeps what was typed, but the room gets the trimmed name, e.g. "  Base "
			// becomes "Base".
			var roomName = _roomName.value.Trim();
			_currentRoom.name = roomName;
		}

		private void SelectTemplate(int id)
		{
			if (_templatesDictionary.ContainsKey(_selectedTemplateId))
				_templatesDictionary[_selectedTemplateId].Select(false);
			_templatesDictionary[id].Select(true);
			_selectedTemplateId = id;
			_currentRoom.template_id = id;
		}

		/// <summary>
		/// When the join privilege is secret, the edit privilege is forced to match and the modify
		/// drop-down is disabled. Any other choice re-enables it without changing its value.
		/// </summary>
		private void SetAccessType(string itemName)
		{
			_accessDropDown.Update(itemName, _accessDropDownItems[itemName]);
			if (_currentRoom.join_privilege == pMapPrivilege.secret)
			{
				_currentRoom.edit_privilege = _currentRoom.join_privilege;
				_modifyDropDown.Update(itemName, _accessDropDownItems[itemName]);
				_modifyDropDown.Active = false;
			}
			else
			{
				_modifyDropDown.Active = true;
			}
		}

		private void WidgetOnClick()
		{
			CloseDropDowns();
		}
	}
}
