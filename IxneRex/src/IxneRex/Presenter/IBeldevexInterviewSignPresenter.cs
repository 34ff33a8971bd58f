/*
 * Signing presenter contract: AskIfSign returns a bool, and Show receives a hash code string.
 */
namespace IxneRex.Presenter
{
    public interface IBeldevexInterviewSignPresenter
    {
        bool AskIfSign();
        void Show(string strHashCode);
    }
}
