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
            User logger = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(strLogin)).FirstOrDefault();
            if (logger != null)
            {
                logger.Haslo = string.Empty;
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
            User logger = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(strLogin)).FirstOrDefault();

            return logger != null;
        }

        public bool Login(string strLogin, string strPassword)
        {
            if (m_oUserContext.LoggedUser != null)
            {
                return true;
            }
            {
                User logger = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(strLogin)).FirstOrDefault();
                if (logger == null)
                {
                    logger = new User();
                    logger.Login = strLogin;
                    logger = m_oDatabaseSerivce.Database.Users.Add(logger).Entity;
                    m_oDatabaseSerivce.Database.SaveChanges();
                    _notifier.ShowInfo($"Utworzono użytkownika '{strLogin}'. Pobierz listę wywiadów z Helios aby dokonać autoryzacji.", "Beldevex");
                }
                else
                {
                    if (logger.Haslo != null
                        && (logger.Haslo != strPassword))
                    {
                        _notifier.LogInfo($"Nieprawidłowe hasło dla użytkownika '{strLogin}'. ");
                        return false;
                    }
                    if (string.IsNullOrEmpty(logger.Haslo))
                    {
                        _notifier.ShowInfo($"Użytkownik '{strLogin}' nie jest zautoryzowany. Pobierz listę wywiadów z Helios aby dokonać autoryzacji.", "Beldevex");
                    }
                }
                m_oUserContext.SetUser(logger);
                _notifier.LogInfo($"Użytkownik '{strLogin}' jest zautoryzowany. ");
            }
            return true;
        }


        private void databaseSerivce_Reopened(object sender, EventArgs e)
        {
            User oLoggerUser = m_oUserContext.GetUser();
            if (oLoggerUser == null)
                return;
            User logger = m_oDatabaseSerivce.Database.Users.Where(x => x.Login.Equals(oLoggerUser.Login)).FirstOrDefault();
            m_oUserContext.SetUser(logger);
        }

        public void SetPasswordToCurrentUser(string strPassword)
        {
            m_oUserContext.SetPasswordToCurrentUser(strPassword);
            m_oDatabaseSerivce.Database.SaveChanges();
        }
    }
}
