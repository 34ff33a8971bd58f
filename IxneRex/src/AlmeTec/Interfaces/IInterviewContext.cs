/*
 * Exposes the interview model under edit, whether it is signed, its interview type, and events for
 * saving, model changes and toolstrip refresh.
 */
using System;
using TelvaRia.Interfaces;

namespace AlmeTec.Interfaces
{
    public interface IInterviewContext
    {
        event EventHandler BeforeSaving;
        IWywiadMainModel Model { get; }
        bool IsSigned { get; }
        IInterviewType InterviewType { get; }
        event EventHandler ModelChanging;
        event EventHandler ModelChanged;
        event EventHandler UpdateRespondentToolstrip;
    }
}
