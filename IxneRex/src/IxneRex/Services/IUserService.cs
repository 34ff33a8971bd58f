/*
 * User account operations keyed by a login string: Login, ResetPassword, LoginExist, and setting a
 * password on the current user.
 */
namespace IxneRex.Services
{
    public interface IUserService
    {
        bool Login(string strLogin, string strPassword);
        bool ResetPassword(string strLogin);
        bool LoginExist(string strLogin);
        void SetPasswordToCurrentUser(string strPassword);
    }
}
