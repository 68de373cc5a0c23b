/*
 * Presents a rabbit as a breedable mob view; after the base setup, Initialize uses the entity's
 * color to pick an offset into the model's main texture.
 */
using Planet.Enums;
using Planet.Model.Entity;
using Planet.Model.Options;
using protocol;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Entity
{

	public class RabbitMobView : BreedableMobEntityView, IRabbitMobView
	{
		public RabbitMobView(
			[Resource("Prefabs/Entity/Rabbit", Name = "Rabbit", ScenePath = "Entities/Mobs")] TestableGameObject obj,
			IRabbitMob rabbitMapEntity,
			ISetupProtocolSettings protocolSettings, IUnityEventService unityEventService) :
			base(obj, rabbitMapEntity, protocolSettings, unityEventService)
		{

		}

		public override void Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity)
		{
			base.Initialize(id, mapPosition, mapEntity);

			Vector2 offset = Vector2.zero;
			// The raw color value is cast to RabbitColor; any unlisted value falls to default and
			// keeps the zero offset, the same as Gold.
			switch ((RabbitColor)mapEntity.color)
			{
				case RabbitColor.Brown:
					offset = new Vector2(0.5f, 0.0f);
					break;
				case RabbitColor.White:
					offset = new Vector2(0.5f, 0.5f);
					break;
				case RabbitColor.Black:
					offset = new Vector2(0.25f, 0.0f);
					break;
				case RabbitColor.BlackAndWhite:
					offset = new Vector2(0.25f, 0.5f);
					break;
				case RabbitColor.Gold:
					offset = new Vector2(0.0f, 0.0f);
					break;
				case RabbitColor.SaltAndPepper:
					offset = new Vector2(0.0f, 0.5f);
					break;
				default:
					break;
			}
			// Shifting the main texture offset shows a different region of one texture for each
			// color, for example White moves it by 0.5 in both x and y.
			ModelRenderer.material.mainTextureOffset = offset;
		}

	}
}
