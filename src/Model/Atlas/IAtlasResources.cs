/*
 * Declares no members; it only marks the types that implement it.
 */
namespace Planet.Model.Atlas
{
    public interface IAtlasResources
    {
    }
}
