// Stand-in for Ninject's StandardKernel: resolves services through their bindings by constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Uniject.Impl;

namespace Ninject
{
    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Binding> _bindings = new Dictionary<Type, Binding>();
        private readonly HashSet<Type> _building = new HashSet<Type>();

        public StandardKernel()
        {
            Bind<IKernel>().ToConstant(this);
            // Ninject's kernel does not do this: each kernel built here also hands itself to
            // UnityInjector.Kernel.
            UnityInjector.Kernel = this;
        }

        public IBindingToSyntax<T> Bind<T>()
        {
            return new BindingBuilder<T>(AddBinding(typeof(T)));
        }

        public IBindingToSyntax<object> Bind(params Type[] services)
        {
            return new BindingBuilder<object>(AddBinding(services));
        }

        public T Get<T>(params object[] arguments)
        {
            return (T)Get(typeof(T), arguments);
        }

        public object Get(Type service, params object[] arguments)
        {
            return Resolve(service, null, arguments);
        }

        private Binding AddBinding(params Type[] services)
        {
            var binding = new Binding();
            foreach (Type service in services)
            {
                // A later Bind of the same service replaces its binding here; Ninject keeps both,
                // and a single Get then fails with more than one matching binding.
                _bindings[service] = binding;
            }
            return binding;
        }

        private Binding FindBinding(Type service)
        {
            Binding binding;
            if (_bindings.TryGetValue(service, out binding))
            {
                return binding;
            }
            // An open generic binding is closed over the requested type arguments, once per closed service.
            if (service.IsGenericType && _bindings.TryGetValue(service.GetGenericTypeDefinition(), out binding)
                && binding.Implementation != null)
            {
                var closed = new Binding
                {
                    Implementation = binding.Implementation.MakeGenericType(service.GetGenericArguments()),
                    Singleton = binding.Singleton
                };
                _bindings[service] = closed;
                return closed;
            }
            return null;
        }

        private static bool IsSelfBindable(Type type)
        {
            return type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(string);
        }

        private object Resolve(Type service, Type consumer, object[] arguments)
        {
            Binding binding = FindBinding(service);
            if (binding == null)
            {
                if (!IsSelfBindable(service))
                {
                    throw new ActivationException("No binding for " + service + NeededBy(consumer));
                }
                return Create(service, consumer, arguments);
            }
            if (binding.HasConstant)
            {
                return binding.Constant;
            }
            if (binding.HasInstance)
            {
                return binding.Instance;
            }
            object instance = Create(binding.Implementation ?? service, consumer, arguments);
            if (binding.Singleton)
            {
                binding.Instance = instance;
                binding.HasInstance = true;
            }
            return instance;
        }

        private object Create(Type type, Type consumer, object[] arguments)
        {
            if (!IsSelfBindable(type))
            {
                throw new ActivationException("Cannot build " + type + NeededBy(consumer) + ": it is not a concrete class");
            }
            // The longest constructor whose parameters can all be filled wins; Ninject would first
            // take a constructor marked with its Inject attribute.
            ConstructorInfo[] constructors = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).ToArray();
            ConstructorInfo constructor = constructors.FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p, arguments)));
            if (constructor == null)
            {
                string missing = constructors.Length == 0
                    ? "it has no public constructor"
                    : "no binding for " + constructors[0].GetParameters().First(p => !CanResolve(p, arguments)).ParameterType;
                throw new ActivationException("Cannot build " + type + NeededBy(consumer) + ": " + missing);
            }
            if (!_building.Add(type))
            {
                throw new ActivationException("Cyclical dependency on " + type + NeededBy(consumer));
            }
            try
            {
                object[] values = constructor.GetParameters().Select(p => ResolveParameter(p, type, arguments)).ToArray();
                return constructor.Invoke(values);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                _building.Remove(type);
            }
        }

        private bool CanResolve(ParameterInfo parameter, object[] arguments)
        {
            Type type = parameter.ParameterType;
            return FindArgument(type, arguments) != null
                || parameter.GetCustomAttribute<ResourceAttribute>() != null
                || FindBinding(type) != null
                || parameter.HasDefaultValue
                || IsSelfBindable(type);
        }

        private object ResolveParameter(ParameterInfo parameter, Type consumer, object[] arguments)
        {
            Type type = parameter.ParameterType;
            object argument = FindArgument(type, arguments);
            if (argument != null)
            {
                return argument;
            }
            // Ninject has no such step: a parameter marked with ResourceAttribute takes whatever
            // its Load gives for the parameter type, ahead of any binding.
            ResourceAttribute resource = parameter.GetCustomAttribute<ResourceAttribute>();
            if (resource != null)
            {
                return resource.Load(type);
            }
            if (FindBinding(type) == null && parameter.HasDefaultValue)
            {
                return parameter.DefaultValue;
            }
            return Resolve(type, consumer, new object[0]);
        }

        private static object FindArgument(Type type, object[] arguments)
        {
            return arguments == null ? null : arguments.FirstOrDefault(type.IsInstanceOfType);
        }

        private static string NeededBy(Type consumer)
        {
            return consumer == null ? "" : " (needed by " + consumer + ")";
        }
    }
}
