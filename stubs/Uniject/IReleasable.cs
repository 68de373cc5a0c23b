// Stand-in for Uniject's IReleasable: something that frees what it holds and hands back what else is to be released.
using System.Collections.Generic;

namespace Uniject.Interface
{
    public interface IReleasable
    {
        IList<IReleasable> Release();
    }
}
