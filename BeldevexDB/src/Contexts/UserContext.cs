using System;
using IxneRex.Context;
using TelvaRia.Interfaces;
using TelvaRia.Models;

namespace Beldevex.DB.Contexts
{
    /// <summary>
    /// Implementation of Context for User.
    /// </summary>
    class UserContext : IUserContext
    {
        /// <summary>
        /// Logged in user.
        /// </summary>
        private User m_loggedUser;

        /// <summary>
        /// Logged in user.
        /// </summary>
        public IUser LoggedUser { get { return this.m_loggedUser; } }

        /// <summary>
        /// Property that check if logged user is Administrator.
        /// </summary>
        public bool IsAdministrator
        {
            get
            {
                // With no logged user the answer is false instead of a null dereference.
                if (this.m_loggedUser == null) { return false; }

                // The comparison is ordinal and case-sensitive, so only this exact login counts as
                // administrator.
                return string.Equals(this.m_loggedUser.Login, GlobalConsts.ADMIN_USER_NAME);
            }
        }

        /// <summary>
        /// Main entrypoint for new logged use.
        /// </summary>
        /// <param name="oUser"></param>
        internal void SetUser(User oUser)
        {
            // Passing null logs the user out, making LoggedUser null and IsAdministrator false.
            this.m_loggedUser = oUser;
        }

        /// <summary>
        /// Main entrypoint to substitute password of current user.
        /// </summary>
        /// <param name="password"></param>
        internal void SetPasswordToCurrentUser(string password)
        {
            // This requires a logged user; with none set it throws NullReferenceException.
            this.m_loggedUser.Haslo = password;
        }

        /// <summary>
        /// Returns the logged in user.
        /// </summary>
        /// <returns></returns>
        internal User GetUser()
        {
            return this.m_loggedUser;
        }
    }
}
