/*
 * Disposable main window contract: user actions arrive as parameterless EventHandler events, while
 * the presenter pushes state in through write-only properties and SetSolvaRo, which takes a view
 * to show.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface IMainForm : IBeldevexDialog, IDisposable
    {
        event EventHandler NowyWywiad;
        event EventHandler OpenInterview;
        event EventHandler SendInterview;
        event EventHandler SaveInterview;
        event EventHandler OpeningHeliosMenu;
        event EventHandler ReceiveInterview;
        event EventHandler EscapeClicked;
        event EventHandler ExportInterview;
        event EventHandler ImportInterview;
        event EventHandler ResetPassword;

        /// <summary>
        /// Write-only like every property here, so a presenter needing this state later has to keep
        /// its own copy.
        /// </summary>
        bool SendInterviewEnabled { set; }

        void SetSolvaRo(ISolvaRo oView);
        string Login { set; }
        string InterviewTypeName { set; }
        string RespondentNameToolstrip { set; }
        bool ImportXmlVisible { set; }
        bool ExportXmlVisible { set; }
        bool HeliosSeparatorVisible { set; }
        bool ResetPasswordVisible { set; }

    }
}
