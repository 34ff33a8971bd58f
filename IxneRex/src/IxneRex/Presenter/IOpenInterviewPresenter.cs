/*
 * Distinct type for this use of ISelectInterviewPresenter; it adds no members.
 */
using AlmeTec.Interfaces;

namespace IxneRex.Presenter
{
    public interface IOpenInterviewPresenter : ISelectInterviewPresenter
    {
    }
}
