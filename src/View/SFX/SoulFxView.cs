/*
 * Plain class in the SFX namespace; it declares no members.
 */
namespace Planet.View.SFX
{
	public class SoulFxView
	{
	}
}
