/*
 * Declares an interface that has no members and so requires nothing of implementers.
 */
namespace Planet.Model.Map
{
    public interface IMeshData
    {
    }
}
