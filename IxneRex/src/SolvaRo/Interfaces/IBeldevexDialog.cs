/*
 * Common WinForms dialog contract: modeless Show, modal ShowDialog returning DialogResult, Close,
 * plus closing and close events.
 */
using System;
using System.Windows.Forms;

namespace SolvaRo.Interfaces
{
    public interface IBeldevexDialog
    {
        void Show();
        DialogResult ShowDialog();
        DialogResult DialogResult { get; }
        void Close();
        event FormClosingEventHandler ClosingDialog;
        event EventHandler CloseDialog;
    }
}
