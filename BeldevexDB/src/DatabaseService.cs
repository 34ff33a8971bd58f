/*
 * Holds one BeldevexContext at a time for a SQLite path. OpenDatabase builds the context and adds
 * the administrator user if it is missing, and Database is null until then. ReopenDatabase
 * rebuilds the context on the same path and then raises Reopened.
 */
using TelvaRia.Models;
using System;
using System.Linq;
using IxneRex.Models;

namespace Beldevex.DB
{
    class DatabaseService : IDatabaseService
    {
        private BeldevexContext m_oContext;
        /// <summary>
        /// Set by every constructor call, so it points at the most recently built instance.
        /// </summary>
        private static DatabaseService sm_oInstance;

        private String m_strPath;

        public DatabaseService()
        {
            sm_oInstance = this;
        }


        public void OpenDatabase(String strPath)
        {
            m_strPath = strPath;

            m_oContext = new BeldevexContext(strPath);

            AddAdminisrtatorUserIfMissing();
        }

        private void AddAdminisrtatorUserIfMissing()
        {
            User oAdmin = Database.Users.Where(x => x.Login.Equals(GlobalConsts.ADMIN_USER_NAME)).FirstOrDefault();

            if(oAdmin == null)
            {
                oAdmin = new User();
                oAdmin.Login = GlobalConsts.ADMIN_USER_NAME;
                oAdmin.Haslo = "<ADMIN_PASSWORD>";
                oAdmin = Database.Users.Add(oAdmin).Entity;
                // Without this, the new user would stay only in the context's change tracker.
                Database.SaveChanges();
            }
        }

        public event EventHandler Reopened;

        /// <summary>
        /// Reuses the path from the last OpenDatabase call.
        /// </summary>
        public void ReopenDatabase()
        {
            if(m_oContext != null)
            {
                // The old context is disposed before a new one is created on the same file.
                m_oContext.Dispose();
                m_oContext = null;
            }

            OpenDatabase(m_strPath);

            // Raised after the new context and the administrator check are done, so handlers
            // reading Database see the new context. The event args are null.
            Reopened?.Invoke(this, null);
        }

        public BeldevexContext Database
        {
            get { return m_oContext; }
        }


        internal static DatabaseService Instance
        {
            get { return sm_oInstance; }
        }



        
    }
}
