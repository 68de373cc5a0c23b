/*
 * Marker interface for slider views; it declares no members.
 */
namespace Planet.View.ProgressBar
{
	public interface ISliderView
	{
	}
}
