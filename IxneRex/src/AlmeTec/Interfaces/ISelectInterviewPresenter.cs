/*
 * Presenter for picking an interview: exposes its view, a ClosePresenterView event and a DoEscape
 * action.
 */
using System;
using SolvaRo.Interfaces;

namespace AlmeTec.Interfaces
{
    public interface ISelectInterviewPresenter : IAlmeTec
    {
        ISolvaRo View { get; }
        event EventHandler ClosePresenterView;
        void DoEscape();
    }
}
