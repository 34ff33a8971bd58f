/*
 * Reports the connection state and raises an event when it changes.
 */
using System;

namespace IxneRex.Context
{
    public interface IHeliosContext
    {
        Boolean IsConnected { get; }

        event EventHandler ConnectionStateCahnged;
    }
}
