/*
 * Dresses a player figure in the armor window with armor pieces, a head item and an item held in
 * the hand. The constructor gives the pumpkin head and every armor model the default shader.
 * SetAtlasResources, SetToolModelFactory and SetItemBuilder must be called before the wear and
 * hand methods, because those methods read these fields. Ids found in ToolCollection.Types go
 * through ShowWeapon and use a factory mesh. Other items get a freshly built mesh that this class
 * keeps and destroys when the next one replaces it.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Tools.Extensions;
using Planet.View.Entity;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Toolbox.ArmorWindow.Components
{
	public class ArmorPlayerIcon : PlayerIcon
	{
		private IAtlasResources _atlasResources;
		private IToolModelFactory _toolModelFactory;
		private IItemBuilder _itemBuilder;
		/// <summary>
		/// Looked up once in the constructor; it is used for armor, the pumpkin head and hand items
		/// that are not blocks.
		/// </summary>
		private readonly Shader _defaultShader;
		/// <summary>
		/// Given to the hand renderer only when the held item is a block.
		/// </summary>
		private readonly Shader _blockShader;
		/// <summary>
		/// Built by SetItem for hand items that are not tools; it is owned here.
		/// </summary>
		private Mesh _handItemMesh;

		[Specify]
		private UISprite _background;

		public ArmorPlayerIcon(TestableGameObject obj, IPlayerBody playerBody) : base(obj, playerBody)
		{
			_defaultShader = Shader.Find("Custom/Unlit Colored texture");
			_blockShader = Shader.Find("Custom/Transparent 2side vert color");

			PlayerBody.PumpkinHead.Shader = _defaultShader;

			foreach (var modelGroup in PlayerBody.ArmorModels)
			{
				foreach (var model in modelGroup.Value)
				{
					model.Shader = _defaultShader;
				}
			}
		}

		public void SetAtlasResources(IAtlasResources atlasResources)
		{
			_atlasResources = atlasResources;
		}

		public void SetToolModelFactory(IToolModelFactory toolModelFactory)
		{
			_toolModelFactory = toolModelFactory;
		}

		public void SetItemBuilder(IItemBuilder itemBuilder)
		{
			_itemBuilder = itemBuilder;
		}

		/// <summary>
		/// For example, a 100x200 background at local scale 0.5 gives 50x100.
		/// </summary>
		public Vector2 Size => new Vector2(_background.width * this.GetLocalScale().x, _background.height * this.GetLocalScale().y);

		public void RemoveArmor(ArmorType armorType)
		{
			var armorGameObjects = PlayerBody.ArmorModels[armorType];

			for (var i = 0; i < armorGameObjects.Length; i++)
			{
				armorGameObjects[i].Obj.SetActive(false);
			}

			// Taking off the helmet also clears a head item that is showing, so a helmet and a
			// head item never show together.
			if (armorType == ArmorType.Helmet && PlayerBody.PumpkinHead.Obj.activeSelf)
			{
				RemoveHeadItem(null);
			}
		}

		public void WearArmor(ArmorType armorType, Model.Map.Item.Data.ArmorMaterial.ArmorMaterialType armorMaterialType, int rgb)
		{
			var armorGameObjects = PlayerBody.ArmorModels[armorType];
			var rect = _atlasResources.GetToolArmorTextureRect(armorMaterialType.ToString());
			// An rgb of 0 means no tint, so the model stays white; any other value is decoded into
			// a color.
			var color = rgb == 0 ? (Color32)Color.white : Model.Map.Block.BlockColors.ExtractColor(rgb);

			for (var i = 0; i < armorGameObjects.Length; i++)
			{
				var armorModel = armorGameObjects[i];

				armorModel.Obj.SetActive(true);
				// The armor model takes the icon's layer so it renders along with the icon.
				armorModel.Obj.layer = Obj.layer;
				armorModel.SetMaterial(rect);
				armorModel.SetColor(color);
			}
		}

		public void WearHeadItem(Model.Map.Item.Item headItem, short metadata = 0)
		{
			// Removing the helmet first also clears any head item already on, so the new one
			// replaces it.
			RemoveArmor(ArmorType.Helmet);
			PutOnHeadItem(true, headItem, metadata);
		}

		public void RemoveHeadItem(Model.Map.Item.Item headItem)
		{
			PutOnHeadItem(false, headItem);
		}

		public void SetWeapon(Model.Map.Item.ItemStack itemStack)
		{
			// A null stack, or an item that is not a tool, leaves the hand empty.
			if (itemStack != null && ToolCollection.Types.ContainsKey((int)itemStack.Item.Id))
			{
				ShowWeapon(itemStack.Item);
			}
			else
			{
				DisableHandItem();
			}
		}

		public void SetItem(Model.Map.Item.Item item, short metaData)
		{
			if (item == null)
			{
				DisableHandItem();
				return;
			}

			if (ToolCollection.Types.ContainsKey((int)item.Id))
			{
				ShowWeapon(item);
				return;
			}
			Model.Map.IMeshData meshData = item.BuildTool(_itemBuilder, metaData, 0);
			Mesh m = new Mesh();
			meshData.ToMesh(m, PlayerBody.ToolRenderer);
			// The mesh built for the previous item is destroyed, since nothing else holds it.
			if (_handItemMesh != null)
			{
				Object.Destroy(_handItemMesh);
			}
			_handItemMesh = m;

			PlayerBody.ToolFilter.sharedMesh = m;
			PlayerBody.ToolGameObject.SetActive(true);
			// Non-block items switch to the hand atlas material; blocks keep the current material
			// and only change shader.
			if (!item.IsBlock)
			{
				PlayerBody.ToolRenderer.material = _atlasResources.EnemyItemHandAtlas.Material;
				PlayerBody.ToolRenderer.material.shader = _defaultShader;
			}
			else
			{
				PlayerBody.ToolRenderer.material.shader = _blockShader;
			}

			// Flat blocks are turned (0,-90,-45), moved 0.1 along z and scaled to 0.4; other items
			// are turned -15 about y and scaled to 0.2.
			PlayerBody.ToolGameObject.transform.localRotation = item.BlockType == BlockType.Flat ? Quaternion.Euler(0, -90, -45) : Quaternion.Euler(0, -15, 0);
			PlayerBody.ToolGameObject.transform.localPosition = item.BlockType == BlockType.Flat ? new Vector3(0, 0, 0.1f) : Vector3.zero;
			PlayerBody.ToolGameObject.transform.localScale = item.BlockType == BlockType.Flat ? Vector3.one * 0.4f : Vector3.one * 0.2f;
			PlayerBody.ToolGameObject.layer = Obj.layer;
		}

		private void PutOnHeadItem(bool isPutOn, Model.Map.Item.Item headItem, short metadata = 0)
		{
			// The material is swapped only when an item is put on, not when it is removed.
			if (isPutOn == true)
				PlayerBody.PumpkinMaterial = _atlasResources.BlockItemsMaterial;

			if (isPutOn == false)
			{
				PlayerBody.PutOnItemHead(false, null);
			}
			else
			{
				// A null head item passes null mesh data to PutOnItemHead.
				Model.Map.IMeshData meshData = headItem != null ?
					headItem.BuildTool(_itemBuilder, metadata, 0) : null;
				PlayerBody.PutOnItemHead(true, meshData);
			}
		}

		private void ShowWeapon(Model.Map.Item.Item item)
		{
			// The hand is hidden first, so a tool type of None leaves it hidden.
			DisableHandItem();
			var weaponType = ToolCollection.Types[(int)item.Id];

			if (weaponType.Equals(ToolType.None))
			{
				return;
			}

			PlayerBody.ToolGameObject.SetActive(true);
			PlayerBody.ToolRenderer.material = _atlasResources.ToolArmorAtlas.Material;

			var rect = _atlasResources.GetToolArmorTextureRect(item.TextureName);
			PlayerBody.ToolFilter.mesh = _toolModelFactory[weaponType];

			// The atlas rect becomes the texture offset and scale; a rect at (0.25,0.5) of size
			// 0.25 gives offset (0.25,0.5) and scale (0.25,0.25).
			PlayerBody.ToolRenderer.material.mainTextureOffset = new Vector2(rect.xMin, rect.yMin);
			PlayerBody.ToolRenderer.material.mainTextureScale = new Vector2(rect.width, rect.height);

			// The pose is reset so the pose SetItem gives a block does not carry over to a weapon.
			PlayerBody.ToolGameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
			PlayerBody.ToolGameObject.transform.localPosition = Vector3.zero;
			PlayerBody.ToolGameObject.transform.localScale = Vector3.one;
			PlayerBody.ToolGameObject.layer = Obj.layer;
		}

		private void DisableHandItem()
		{
			PlayerBody.ToolGameObject.SetActive(false);
		}
	}
}
