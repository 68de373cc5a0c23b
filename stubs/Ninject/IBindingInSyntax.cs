// Stand-in for Ninject's IBindingInSyntax: the scope of a binding.
namespace Ninject
{
    public interface IBindingInSyntax<T>
    {
        IBindingInSyntax<T> InSingletonScope();
    }
}
