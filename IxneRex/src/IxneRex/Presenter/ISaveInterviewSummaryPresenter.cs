/*
 * Presenter contract with one parameterless Show call that returns nothing to its caller.
 */
namespace IxneRex.Presenter
{
    public interface ISaveInterviewSummaryPresenter
    {
        void Show();
    }
}
