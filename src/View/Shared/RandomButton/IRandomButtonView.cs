/*
 * Random button view with text, optional animation seconds that default to zero, advanced
 * anchoring and a click event.
 */
using System;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Shared.RandomButton
{
	internal interface IRandomButtonView : IView
	{
		void SetParameters(string text, int animationSeconds = 0);
		void SetAnchor(AnchorAdvanced anchorAdvanced);
		event Action Clicked;
	}
}
