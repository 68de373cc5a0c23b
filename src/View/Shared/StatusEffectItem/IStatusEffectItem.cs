/*
 * Status effect item that adds an integer width and blinking to the base item.
 */
namespace Planet.View.Shared.StatusEffectItem
{
	public interface IStatusEffectItem : IStatusEffectItemBase
	{
		int Width { get; }

		void StartBlinking();
	}
}
