/*
 * Paged container view holding a page count and current page number, taking page controls, and
 * signalling PageIndexChanged.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface IInterviewPagesContainerControl: ISolvaRo
    {
        int MaxPageCount { get; set; }
        int PageNr { get; set; }
        void SetInterviewPage(IInterviewPageControl oPageCtrl);
        event EventHandler PageIndexChanged;
    }
}
