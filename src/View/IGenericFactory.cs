/*
 * Contract for creating a T on request; T is covariant, output only.
 */
namespace Planet.View
{
    public interface IGenericFactory<out T>
    {
        T Create();
    }
}
