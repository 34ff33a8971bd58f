/*
 * Control contract that exposes only a PageModified event to its listeners.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface IBeldevexControl
    {
        event EventHandler PageModified;
    }
}
