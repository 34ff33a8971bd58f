/*
 * Manages users stored through the database service and the logged-in user held in a UserContext.
 * Login finds or creates a user by login, checks the stored password and records the user in the
 * context. ResetPassword and SetPasswordToCurrentUser change passwords and save at once. A handler
 * on the database's Reopened event reloads the logged user, so the context holds an entity from
 * the current database.
 */
using System;
using System.Linq;
using Beldevex.DB.Contexts;
using IxneRex.Services;
using TelvaRia.Models;


namespace Beldevex.DB.Services
{
    class UserService : IUserService
    {
        private readonly EvsaliaModel.Tools.Notifier _notifier;

        private DatabaseService m_oDatabaseSerivce;
        public UserService(DatabaseService oDatabaseService, UserContext oUserContext, EvsaliaModel.Tools.Notifier notifier)
        {
            m_oDatabaseSerivce = oDatabaseService;
            m_oUserContext = oUserContext;
            _notifier = notifier;
            m_oDatabaseSerivce.Reopened += databaseSerivce_Reopened;
        }

        UserContext m_oUserContext;

        public bool ResetPassword(string strLogin)
        {
            // An unknown login returns false and changes nothing. After a reset the stored
            // password is the empty string, not null.
            User oUser = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(strLogin)).FirstOrDefault();
            if (oUser != null)
            {
                oUser.Haslo = string.Empty;
                m_oDatabaseSerivce.Database.SaveChanges();
                _notifier.LogInfo($"Hasło skasowane dla uzytkownika '{strLogin}'. ");
                return true;
            }
            return false;
        }

        public bool LoginExist(string strLogin)
        {
            if (string.IsNullOrEmpty(strLogin))
                return false;
            User oUser = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(strLogin)).FirstOrDefault();

            return oUser != null;
        }

        public bool Login(string strLogin, string strPassword)
        {
            // While a user is logged in, any login and password succeed without a check.
            if (m_oUserContext.LoggedUser != null)
            {
                return true;
            }
            {
                User oUser = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(strLogin)).FirstOrDefault();
                // A login that is not found is created and saved at once, and it is accepted
                // without a password check.
                if (oUser == null)
                {
                    oUser = new User();
                    oUser.Login = strLogin;
                    oUser = m_oDatabaseSerivce.Database.Users.Add(oUser).Entity;
                    m_oDatabaseSerivce.Database.SaveChanges();
                    _notifier.ShowInfo($"Utworzono użytkownika '{strLogin}'. Pobierz listę wywiadów z Helios aby dokonać autoryzacji.", "Beldevex");
                }
                else
                {
                    // A null stored password accepts any input. An empty one, as left by
                    // ResetPassword, accepts only an empty input, after which the not-authorized
                    // notice below is shown.
                    if (oUser.Haslo != null
                        && (oUser.Haslo != strPassword))
                    {
                        _notifier.LogInfo($"Nieprawidłowe hasło dla użytkownika '{strLogin}'. ");
                        return false;
                    }
                    if (string.IsNullOrEmpty(oUser.Haslo))
                    {
                        _notifier.ShowInfo($"Użytkownik '{strLogin}' nie jest zautoryzowany. Pobierz listę wywiadów z Helios aby dokonać autoryzacji.", "Beldevex");
                    }
                }
                m_oUserContext.SetUser(oUser);
                _notifier.LogInfo($"Użytkownik '{strLogin}' jest zautoryzowany. ");
            }
            return true;
        }


        private void databaseSerivce_Reopened(object sender, EventArgs e)
        {
            User oLoggedUser = m_oUserContext.GetUser();
            if (oLoggedUser == null)
                return;
            // If the login is no longer in the reopened database, the context is set to null.
            User oUser = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(oLoggedUser.Login)).FirstOrDefault();
            m_oUserContext.SetUser(oUser);
        }

        public void SetPasswordToCurrentUser(string strPassword)
        {
            m_oUserContext.SetPasswordToCurrentUser(strPassword);
            // SaveChanges runs right after so that the context's change is written to the
            // database.
            m_oDatabaseSerivce.Database.SaveChanges();
        }
    }
}
