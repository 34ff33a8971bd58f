/*
 * Presenter contract for one interview page: Init, Validate, its page control and a PageModified
 * event.
 */
using System;
using SolvaRo.Interfaces;

namespace AlmeTec.Interfaces
{
    public interface IInterviewPagePresenter : IAlmeTec
    {
        void Validate();
        IInterviewPageControl PageView { get; }
        event EventHandler PageModified;
    }
}
