/*
 * View control exposing a NewInterviewType value and an InterviewChoosen event, on top of
 * ISolvaRo.
 */
using System;

namespace IxneRex.View
{
    public interface IDefaultViewControl : SolvaRo.Interfaces.ISolvaRo
    {
        SolvaRo.Interfaces.NewInterviewType InterviewType { get; }
        event EventHandler InterviewChoosen;
    }
}
