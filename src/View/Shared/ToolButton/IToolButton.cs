/*
 * Inventory tool button that is built from a parent, a name and an inventory slot, can be
 * reinitialized from an item stack, and exposes its index, item, scale and selection along with
 * visual controls such as blinking, colour and count.
 */
using System;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
	public interface IToolButton : IToolIcon, IRuntimeInstantiatedItem, IReleasable
	{
		/// <summary>
		/// Each event passes the button itself, so one handler can serve many buttons; Pressed also
		/// carries a float.
		/// </summary>
		event Action<IToolButton> Clicked;
		event Action<IToolButton> LongPress;
		event Action<IToolButton, float> Pressed;

		Transform BackgroundsTransform { get; }
		int Index { get; }
		ItemStack ItemStack { get; }
		Vector2 Scale { get; set; }
		bool Selected { get; set; }
		void Blink();
		void Clear();
		void DisableBackground();
		void Initialize(ITransform parent, string name, InventorySlot inventorySlot, float alpha = 1f, UIScrollView uiScrollView = null, bool processPressedEvent = false);
		void Reinitialize(ItemStack itemStack, byte count, float alpha = 1f);
		void Reinitialize(ItemStack itemStack);
		void ResetLongPress();
		void SetColor(Color hudColor);
		void SetCount(int value);
		void SetCount(string value);
		void SetIndex(int index);
        void Update(string name, InventorySlot inventorySlot, float alpha, bool processingPressedEvent);
	}
}
