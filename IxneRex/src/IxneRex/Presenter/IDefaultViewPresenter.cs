/*
 * Adds DeInit to the select-interview presenter contract, alongside the Init inherited from
 * IAlmeTec.
 */
using AlmeTec.Interfaces;
using SolvaRo.Interfaces;

namespace IxneRex.Presenter
{
    public interface IDefaultViewPresenter : ISelectInterviewPresenter
    {
        void DeInit();
    }
}
