/*
 * Contract for showing the password reset dialog, returning a bool to the caller.
 */
namespace AlmeTec.Interfaces
{
    public interface IResetPasswordPresenter
    {
        bool ShowResetPasswordDialog();
    }
}
