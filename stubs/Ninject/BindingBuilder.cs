// Stand-in for Ninject's binding builder: fills a Binding through the fluent syntax.
using System;

namespace Ninject
{
    public class BindingBuilder<T> : IBindingToSyntax<T>, IBindingInSyntax<T>
    {
        private readonly Binding _binding;

        public BindingBuilder(Binding binding)
        {
            _binding = binding;
        }

        public IBindingInSyntax<T> To<TImplementation>() where TImplementation : T
        {
            return To(typeof(TImplementation));
        }

        public IBindingInSyntax<T> To(Type implementation)
        {
            _binding.Implementation = implementation;
            return this;
        }

        public IBindingInSyntax<T> ToConstant(T value)
        {
            _binding.HasConstant = true;
            _binding.Constant = value;
            return this;
        }

        public IBindingInSyntax<T> InSingletonScope()
        {
            _binding.Singleton = true;
            return this;
        }
    }
}
