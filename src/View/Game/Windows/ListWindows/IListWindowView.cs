/*
 * List window view bound to one view model type: Initialize receives the model, Refresh and
 * ResetPosition act on the display, and ActionButtonClicked reports the action button.
 */
using System;
using Planet.Model.View.Game.Windows.ListWindows;

namespace Planet.View.Game.Windows.ListWindows
{
	public interface IListWindowView<TModel> : IOffsettableView 
		where TModel : IListWindowViewModel
	{
		event Action ActionButtonClicked;

		void Initialize(TModel viewModel);
		void Refresh();
		void ResetPosition();
	}
}
