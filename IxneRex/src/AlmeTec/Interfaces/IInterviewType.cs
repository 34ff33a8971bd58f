/*
 * Describes an interview type as a named collection of part presenters, with its own Init.
 */
using System.Collections.Generic;
using AlmeTec.Interfaces;

namespace AlmeTec.Interfaces
{
    public interface IInterviewType
    {
        void Init();
        ICollection<IInterviewPartPresenter> InterviewParts { get; }
        string DisplayName { get; }
    }
}
