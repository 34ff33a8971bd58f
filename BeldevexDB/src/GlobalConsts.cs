using System;

namespace Beldevex.DB
{
    class GlobalConsts
    {

    #region CONSTS VALUE

        /// <summary>
        /// Holds the administrator login, though the seeding code compares against its own literal.
        /// </summary>
        public const String ADMIN_USER_NAME = "Administrator";

    #endregion

    }
}
