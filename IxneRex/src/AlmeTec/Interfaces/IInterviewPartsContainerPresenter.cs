/*
 * Presenter contract exposing the parts container view and a ClosePresenterView event for whoever
 * hosts it.
 */
using System;
using SolvaRo.Interfaces;

namespace AlmeTec.Interfaces
{
    public interface IInterviewPartsContainerPresenter : IAlmeTec
    {
        IInterviewPartsContainer InterviewPartsContainer { get; }
        event EventHandler ClosePresenterView;
    }
}
