/*
 * Interview list view: the presenter assigns Interviews, reads SelectedInteviews back, sets
 * buttons through write-only flags, and handles choose, cancel, restore, signature, reset and
 * remove events.
 */
using System;
using System.Collections.Generic;
using TelvaRia.Interfaces;

namespace SolvaRo.Interfaces
{
    public interface IOpenInterviewContainerControl : ISolvaRo
    {
        event EventHandler SelectionChanged;
        event EventHandler ChooseClicked;
        event EventHandler CancelClicked;
        event EventHandler RestoreClicked;
        event EventHandler ShowSignatureClicked;
        event EventHandler ResetSignatureClicked;
        event EventHandler RemoveClicked;
        bool ControlEnabled { set; }
        string ChooseButtonText { set; }
        /// <summary>
        /// The only readable member, a collection of selected models kept apart from the write-only
        /// Interviews input, so it can carry several items when MultiSelect is on.
        /// </summary>
        ICollection<IWywiadMainModel> SelectedInteviews { get; }
        IEnumerable<IWywiadMainModel> Interviews { set; }
        bool ChooseButtonEnabled { set; }
        bool MultiSelect { set; }
        bool RestoreInterviewVisible { set; }
        bool InterviewCreatorColumnVisible { set; }
        bool RestoreInterviewEnabled { set; }
        bool ResetSignatureEnabled { set; }
        bool ResetSignatureVisible { set; }
        bool RemoveEnabled { set; }
        bool RemoveVisible { set; }

        /// <summary>
        /// Each button has separate Enabled and Visible setters, so hiding and disabling are set
        /// independently of each other.
        /// </summary>
        bool ShowSignatureButtonEnabled { set; }
        bool ShowSignatureButtonVisible { set; }
    }
}
