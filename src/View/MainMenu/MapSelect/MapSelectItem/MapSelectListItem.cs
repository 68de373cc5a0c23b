/*
 * Shows one map choice in the map-select list: a preview image plus a localized name and
 * description for a MapType value. Initialize stores the value through the base list item, loads
 * the image and fills the labels. Each LocalizationChanged event from the injected service refills
 * the labels from the stored value.
 */
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.Localization;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared.ListItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Planet.View.MainMenu.MapSelect.MapSelectItem
{
    internal class MapSelectListItem : ListItem, IMapSelectListItem
    {
        [Specify("Image")]
        private UITexture _image;

        [Specify("Description/DescriptionLabel")]
        private UILabel _label;

        private readonly ILocalizationService _localizationService;

        public MapSelectListItem([Resource("Prefabs/View/MainMenu/MapSelect/MapSelectListItem")]TestableGameObject obj, [Resource("Fonts/TTF/Arial")] Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont, ILocalizationService localizationService)
            : base(obj, unityFont, nguiFont)
        {
            _localizationService = localizationService;
            _localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
        }
        
        [Specify("Description/NameLabel")]
        protected override UILabel Label { get; set; }
        
        public void Initialize(UnityTransform parent, MapType value, UIScrollView uiScrollView)
        {
            // The texture path is built from the enum member's name, so each MapType member needs
            // an image under Images/MapType with exactly that name.
            _image.mainTexture = Resources.Load<Texture2D>(string.Format("Images/MapType/{0}", value));
            Initialize(parent, value.ToString(), null, value, FontType.NGUI, uiScrollView, int.MinValue);
            // This must run after the base Initialize, because UpdateLocalization reads the value
            // back with GetValue<MapType>.
            UpdateLocalization();
        }

        public void SetSize(Vector2 size)
        {
            Background.SetVector2Scale(size);
        }

        private void LocalizationServiceOnLocalizationChanged()
        {
            UpdateLocalization();
        }

        private void UpdateLocalization()
        {
            MapType type = GetValue<MapType>();
            // For a member named M, the lookup keys are M and MDescription in the MainMenu
            // section.
            _label.text = LangResources.Get(string.Format("{0}Description", type), "MainMenu");
            Label.text = LangResources.Get(type.ToString(), "MainMenu");
        }
    }
}
