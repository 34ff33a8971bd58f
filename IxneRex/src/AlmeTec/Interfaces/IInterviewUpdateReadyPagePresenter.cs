namespace AlmeTec.Interfaces
{
    /// <summary>
    /// A page presenter that a part keeps a reference to.
    /// </summary>
    public interface IInterviewUpdateReadyPagePresenter : IInterviewPagePresenter
    {
    }
}
