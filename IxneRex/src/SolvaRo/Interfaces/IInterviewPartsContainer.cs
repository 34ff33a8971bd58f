/*
 * Disposable parts view: ClearPageContainers empties it, AddPageContainer adds named page
 * containers, and it raises part change, close, save and sign events.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface IInterviewPartsContainer : ISolvaRo, IDisposable
    {
        void ClearPageContainers();
        void AddPageContainer(string strName, IInterviewPagesContainerControl oInterviewPageContainerCtrl);
        event EventHandler InterviewPartChanged;
        int CurrentInteviewIndex { get; }
        event EventHandler CloseClicked;
        event EventHandler SaveClicked;
        event EventHandler SignClicked;
        bool SaveButtonEnable { get; set; }
        /// <summary>
        /// Write-only, unlike SaveButtonEnable above, so callers cannot read the sign button state
        /// back.
        /// </summary>
        bool SignButtonEnabled { set; }
    }
}
