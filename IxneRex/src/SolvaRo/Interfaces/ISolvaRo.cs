/*
 * Base view contract exposing the underlying WinForms Control through ViewControl.
 */
namespace SolvaRo.Interfaces
{
    public interface ISolvaRo
    {
        System.Windows.Forms.Control ViewControl { get; }
    }
}
