using Planet.Model.Map;

namespace Planet.Model.Entity
{
	/// <summary>
	/// The player as a living entity: its health and falls.
	/// </summary>
	public class PlayerEntity : LivingEntity
	{
		public PlayerEntity(IMap map) : base(map)
		{
		}
	}
}
