/*
 * Dialog that, besides the IBeldevexDialog members, exposes a read-only NewInterviewType value.
 */
namespace SolvaRo.Interfaces
{
    public interface IChooseNewInterviewType : IBeldevexDialog
    {
        NewInterviewType InterviewType { get; }
    }
}
