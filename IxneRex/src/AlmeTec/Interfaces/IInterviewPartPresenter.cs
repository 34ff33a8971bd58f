/*
 * Presenter contract for an interview part that exposes a pages container control, a display name
 * and PageModified.
 */
using System;
using SolvaRo.Interfaces;

namespace AlmeTec.Interfaces
{
    public interface IInterviewPartPresenter : IAlmeTec
    {
        IInterviewPagesContainerControl InterviewPagesContainer { get; }
        event EventHandler PageModified;
        string DisplayName { get; }
    }
}
