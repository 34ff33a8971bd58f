/*
 * Page view contract adding a PageModified event to the ISolvaRo view control.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface IInterviewPageControl : ISolvaRo
    {
        event EventHandler PageModified;
    }
}
