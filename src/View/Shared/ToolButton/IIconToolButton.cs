/*
 * Tool button with an icon that can be shown, hidden or given a sprite by name.
 */
using Planet.Model.Inventory;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
	public interface IIconToolButton : IToolButton, IToolIcon, IRuntimeInstantiatedItem, IReleasable
	{
		void ShowIcon();
		void HideIcon();
		void SetIconSprite(string sprite);
	}
}
