// Stand-in for Ninject's binding: what one or more services resolve to, and the singleton made from it.
using System;

namespace Ninject
{
    public class Binding
    {
        public Type Implementation { get; set; }

        public bool HasConstant { get; set; }

        public object Constant { get; set; }

        public bool Singleton { get; set; }

        public bool HasInstance { get; set; }

        public object Instance { get; set; }
    }
}
