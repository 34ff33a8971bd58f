/*
 * Disposable login dialog exposing the entered Login and Haslo strings, LoginChanged, and a
 * write-only button enabler.
 */
using System;

namespace SolvaRo.Interfaces
{
    public interface ILoginForm : IBeldevexDialog, IDisposable
    {
        event EventHandler LoginChanged;
        bool LoginButtonEnabled { set; }
        string Login { get; }
        string Haslo { get; }
    }
}
