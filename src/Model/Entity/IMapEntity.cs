/*
 * Entity placed on the map that has a settable visibility flag.
 */
namespace Planet.Model.Entity
{
    public interface IMapEntity : IEntity
    {
        bool IsVisible { get; set; }
    }
}
