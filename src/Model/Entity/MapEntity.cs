/*
 * Map entities start out visible; IsVisible can be changed afterwards.
 */
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public abstract class MapEntity : Entity, IMapEntity
	{
		protected MapEntity(IMap map) : base(map)
		{
			IsVisible = true;
		}

		public bool IsVisible { get; set; }
	}
}
