/*
 * Contract for a tips view that combines slider, offset and interaction behaviour and adds a
 * setter for a count label's text.
 */
using Planet.View.ProgressBar;
using Uniject;
using Uniject.Interface;
namespace Planet.View.MainMenu.Tips
{
	internal interface ITipsView : ISliderView, IOffsettableView, IInteractableView, IView, ITestableComponent, IReleasable
	{
		void SetCountLabelText(string text);
	}
}
