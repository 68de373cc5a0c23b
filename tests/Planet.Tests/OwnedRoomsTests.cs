using System.Collections.Generic;
using System.Linq;
using Host;
using Ninject;
using Planet.Controller.OwnedRooms;
using Planet.Enums;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.View.OwnedRooms;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.View.OwnedRooms;
using protocol;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Xunit;

// The engine stand-in's scene, input and injector are static, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Planet.Tests
{
    /// <summary>
    /// The owned rooms screen against the game server stand-in, through the start's bindings.
    /// </summary>
    public class OwnedRoomsTests
    {
        /// <summary>
        /// Path prefixes under the view; each ends in a slash so child names can be appended, and
        /// TrimEnd('/') turns one back into the path of the panel itself.
        /// </summary>
        private const string Window = "Background/";
        private const string Lists = Window + "InnerBackground/Lists/";
        private const string OwnMaps = Window + "InnerBackground/OwnMapsPartial/";
        private const string Create = Window + "InnerBackground/CreatePartial/";

        /// <summary>
        /// Rooms passed to Closed, in order; joining a room adds one.
        /// </summary>
        private readonly List<pRoom> _closed = new List<pRoom>();
        private readonly IOwnedRoomsController _controller;
        private readonly IKernel _kernel = new StandardKernel();
        private readonly IWindowsService _windows;

        public OwnedRoomsTests()
        {
            Starter.AddBindings(_kernel);
            _kernel.Get<GameServer>();
            _controller = _kernel.Get<IOwnedRoomsController>();
            _controller.Closed += room => _closed.Add(room);
            // Shown, then one frame is run, before any test begins.
            _controller.Show();
            Frame();
            _windows = _kernel.Get<IWindowsService>();
        }

        [Fact]
        public void ListsShowTheServersRoomsOfTheTabsGameMode()
        {
            // Three rooms: two survival rooms, the second secret, and one creative.
            SendCreate("Meadow", pGameMode.SURVIVAL, pMapPrivilege.EVERYBODY);
            SendCreate("Hideout", pGameMode.SURVIVAL, pMapPrivilege.secret);
            SendCreate("Workshop", pGameMode.CREATIVE, pMapPrivilege.EVERYBODY);

            // The lists are filled on refresh, after the rooms exist.
            Click(Window + "TopStrip/RefreshButton");
            // With no friends the first list is the top by likes.
            Assert.Equal("Top by likes", Label(Lists + "FirstList/Label"));
            Assert.Equal(new[] { "Meadow" }, Items(Lists + "FirstList"));
            Assert.Empty(Items(Lists + "SecondList"));
            // The secret room appears in none of the survival lists, and the creative room only
            // under the creative tab.
            Assert.Equal(new[] { "Meadow" }, Items(Lists + "ThirdList"));

            Click(Window + "Tabs/CreativeButton");
            Assert.Equal(new[] { "Workshop" }, Items(Lists + "ThirdList"));

            Click(Window + "Tabs/OwnMapsButton");
            // On the own maps tab the lists object is inactive, so Find gives null.
            Assert.Null(Find(Lists.TrimEnd('/')));
            // The owner's list holds all three rooms whatever their mode or access, in creation
            // order.
            Assert.Equal(new[] { "Meadow", "Hideout", "Workshop" }, Items(OwnMaps + "List"));
            Assert.Equal("Expires in: 30 days", Label(OwnMaps + "List/ScrollView/Grid/Hideout/Inner/ExpiresLabel"));
        }

        [Fact]
        public void CreateEditAndDeleteGoThroughTheDialogs()
        {
            Click(Window + "Tabs/OwnMapsButton");
            // With no rooms, the list shows its empty label.
            Assert.Equal("It is empty here", Label(OwnMaps + "List/Label"));
            Click(OwnMaps + "CreateButton");
            Type(Create + "NameInput", "Castle");
            // A drop-down opens by clicking its button; its items are active, and so clickable,
            // only after that.
            Click(Create + "GameModeDropDown/Button");
            Click(Create + "GameModeDropDown/Items/Creative");
            Click(Create + "CreateButton");
            Assert.Equal(new[] { "Castle" }, Items(OwnMaps + "List"));
            Assert.Contains("Creative", Label(OwnMaps + "List/ScrollView/Grid/Castle/Inner/TypeLabel"));

            Click(OwnMaps + "List/ScrollView/Grid/Castle/EditButton");
            // Editing reuses the create panel, relabelling its button Save.
            Assert.Equal("Save", Label(Create + "CreateButton/Label"));
            // The game mode of an existing room cannot change.
            Assert.False(Find(Create + "GameModeDropDown/Button").GetComponent<UIButton>().isEnabled);
            Type(Create + "NameInput", "Keep");
            Click(Create + "AccessDropDown/Button");
            Click(Create + "AccessDropDown/Items/Private");
            // With access set to Private, the modify drop-down is disabled as well.
            Assert.False(Find(Create + "ModifyDropDown/Button").GetComponent<UIButton>().isEnabled);
            Click(Create + "CreateButton");
            Assert.Equal(new[] { "Keep" }, Items(OwnMaps + "List"));

            Click(OwnMaps + "List/ScrollView/Grid/Keep/EditButton");
            Assert.Equal("Private", Label(Create + "AccessDropDown/Button/Label"));
            // Reopening shows the saved access, and that the modify setting followed it to
            // Private.
            Assert.Equal("Private", Label(Create + "ModifyDropDown/Button/Label"));
            // Back to the list, so the row's delete button is active for Click.
            Click(Window + "Tabs/OwnMapsButton");

            Click(OwnMaps + "List/ScrollView/Grid/Keep/DeleteButton");
            // Deleting asks through the shared dialog window; its positive button confirms.
            Assert.Equal("Delete this room?", Label(_windows.DialogWindowController.View, "Window/Message"));
            Click(_windows.DialogWindowController.View, "Window/PositiveButton");
            Assert.Empty(Items(OwnMaps + "List"));
        }

        [Fact]
        public void TheServersRefusalsShowTheirMessages()
        {
            SendCreate("Castle", pGameMode.SURVIVAL, pMapPrivilege.EVERYBODY);
            Click(Window + "Tabs/OwnMapsButton");
            Click(OwnMaps + "CreateButton");
            // The name differs from the existing Castle only in letter case and is still refused.
            Type(Create + "NameInput", "castle");
            Click(Create + "CreateButton");
            Assert.Equal("This room name is not available", Label(_windows.MessageWindowController.View, "Window/Message"));
            // The panel stays open for another name.
            Assert.NotNull(Find(Create.TrimEnd('/')));

            // With Castle, Tower and Mine owned, a fourth room is refused; the create panel is
            // still open from above, so only the name is retyped.
            SendCreate("Tower", pGameMode.SURVIVAL, pMapPrivilege.EVERYBODY);
            SendCreate("Mine", pGameMode.SURVIVAL, pMapPrivilege.EVERYBODY);
            Type(Create + "NameInput", "Farm");
            Click(Create + "CreateButton");
            Assert.Equal("You have too many rooms", Label(_windows.MessageWindowController.View, "Window/Message"));
        }

        [Fact]
        public void AClickOnARoomJoinsItUnlessItHasNoId()
        {
            // A room made locally with only a name, and no id, is put straight into the own maps
            // list through the partial view, bypassing the server.
            var ownMaps = ((IOwnedRoomsView)_controller.View).OwnMapsPartialView;
            var model = new OwnedRoomListWindowViewModel();
            model.SetItems(new List<Room> { new Room(new pRoom { name = "Ghost" }, pMapPrivilege.OWNER, true) }, OwnedRoomsFilter.OwnMaps);
            ownMaps.Show();
            ownMaps.SetContents(model);
            Click(OwnMaps + "List/ScrollView/Grid/Ghost");
            // Clicking it neither reports a room nor hides the screen.
            Assert.Empty(_closed);
            Assert.True(_controller.IsShown);

            SendCreate("Meadow", pGameMode.SURVIVAL, pMapPrivilege.EVERYBODY);
            Click(Window + "TopStrip/RefreshButton");
            // A room from the server, clicked in the third list, is reported once through Closed
            // and the screen hides.
            Click(Lists + "ThirdList/ScrollView/Grid/Meadow");
            Assert.Equal("Meadow", Assert.Single(_closed).name);
            Assert.False(_controller.IsShown);
        }

        [Fact]
        public void TheOtherRoomActionsSerializeLikeTheOthers()
        {
            var like = new Planet.Model.Network.Protobuf.Action.OwnedRooms.LikeRoomAction(7L);
            var deactivated = new PlayerDeactivatedAction();

            // DeepClone serializes with protobuf-net and reads the bytes back, so the asserts
            // check what each message carries after a round trip: its type tag and its payload.
            pMessage likeMessage = ProtoBuf.Serializer.DeepClone(like.Msg);
            pMessage deactivatedMessage = ProtoBuf.Serializer.DeepClone(deactivated.Msg);

            Assert.Equal(pMessage.Type.LIKE_ROOM_ACTION, likeMessage.type);
            Assert.Equal(7L, likeMessage.like_room_action.room_id);
            Assert.Equal(pMessage.Type.DEACTIVATE_PLAYER_ACTION, deactivatedMessage.type);
            // Only the presence of the deactivate payload is checked; none of its fields is
            // asserted.
            Assert.NotNull(deactivatedMessage.deactivatePlayerAction);
        }

        private void SendCreate(string name, pGameMode gameMode, pMapPrivilege access)
        {
            // Sends a create action straight to the process action service, skipping the UI, with
            // edit access FRIENDS and template 1; one frame follows, as after every click.
            _kernel.Get<IProcessActionService>().CreateRoomAction(new pRoom
            {
                name = name, game_mode = gameMode, join_privilege = access, edit_privilege = pMapPrivilege.FRIENDS, template_id = 1
            });
            Frame();
        }

        private void Frame()
        {
            // One 20 ms update; unlike the benchmark tests' frame, no thread controller tasks are
            // run.
            Time.Advance(0.02f);
            ((UnityEventService)_kernel.Get<IUnityEventService>()).OnUpdate();
        }

        private GameObject Find(string path)
        {
            return Find(_controller.View, path);
        }

        /// <summary>
        /// The active object at the path under the view, as a click or a look finds it; else null.
        /// </summary>
        private static GameObject Find(ITestableComponent view, string path)
        {
            ITransform found = view.Obj.Transform.Find(path);
            // Null both when nothing is at the path and when the object found is not active in the
            // hierarchy, so hidden panels read as absent.
            return found != null && found.GameObject.activeInHierarchy ? found.GameObject : null;
        }

        private void Click(string path)
        {
            Click(_controller.View, path);
        }

        private void Click(ITestableComponent view, string path)
        {
            GameObject target = Find(view, path);
            // The failure message names the path when nothing active is there.
            Assert.True(target != null, "No active object at " + path);
            UICamera.Click(target);
            // One frame after each click lets updates run before the next step.
            Frame();
        }

        private void Type(string path, string text)
        {
            // No frame follows typing; the click that submits the field runs one.
            UICamera.Type(Find(path), text);
        }

        private string Label(string path)
        {
            return Label(_controller.View, path);
        }

        private static string Label(ITestableComponent view, string path)
        {
            return Find(view, path).GetComponent<UILabel>().text;
        }

        /// <summary>
        /// The names of the list's shown items, in grid order.
        /// </summary>
        private string[] Items(string list)
        {
            // Only active rows count. Rows sort by descending y, then ascending x: rows at (0, 0),
            // (100, 0) and (0, -50) come out in that order whatever their child order.
            Transform grid = Find(list + "/ScrollView/Grid").transform;
            return Enumerable.Range(0, grid.childCount).Select(grid.GetChild)
                .Where(t => t.gameObject.activeSelf).OrderBy(t => -t.localPosition.y).ThenBy(t => t.localPosition.x)
                .Select(t => t.name).ToArray();
        }
    }
}
