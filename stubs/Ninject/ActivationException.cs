// Stand-in for Ninject's ActivationException: a service that the kernel cannot build.
using System;

namespace Ninject
{
    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message)
        {
        }
    }
}
