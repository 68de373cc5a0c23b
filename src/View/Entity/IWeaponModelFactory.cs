/*
 * Declares no members, so implementing it asks for nothing.
 */
namespace Planet.View.Entity
{
	public interface IWeaponModelFactory
	{
	}
}
