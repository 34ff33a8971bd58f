/*
 * Disposable reset password dialog exposing the entered Login, LoginChanged and a write-only reset
 * button enabler.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface IResetPasswordForm : IBeldevexDialog, IDisposable
    {
        string Login { get; }  
        event EventHandler LoginChanged;
        bool ResetButtonEnabled { set; }
    }
}
