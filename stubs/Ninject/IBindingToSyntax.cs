// Stand-in for Ninject's IBindingToSyntax: says what a bound service resolves to.
using System;

namespace Ninject
{
    public interface IBindingToSyntax<T>
    {
        IBindingInSyntax<T> To<TImplementation>() where TImplementation : T;

        IBindingInSyntax<T> To(Type implementation);

        IBindingInSyntax<T> ToConstant(T value);
    }
}
