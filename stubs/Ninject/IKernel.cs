// Stand-in for Ninject's IKernel: bindings of services to implementations, and resolution by constructor injection.
using System;

namespace Ninject
{
    public interface IKernel
    {
        IBindingToSyntax<T> Bind<T>();

        IBindingToSyntax<object> Bind(params Type[] services);

        // Stand-in extra: arguments are handed to the constructor parameters of their type.
        T Get<T>(params object[] arguments);

        object Get(Type service, params object[] arguments);
    }
}
