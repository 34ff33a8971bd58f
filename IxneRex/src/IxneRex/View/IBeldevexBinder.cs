/*
 * Binding contract with Unbind and a write-only Enabler predicate mapping an object to bool.
 */
using System;

namespace IxneRex.View
{
    public interface IBeldevexBinder
    {
        void Unbind();
        Func<object, bool> Enabler { set; }
    }
}
