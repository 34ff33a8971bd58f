using System;

namespace Beldevex.DB
{
    class GlobalConsts
    {

    #region CONSTS VALUE

        /// <summary>
        /// The administrator login.
        /// </summary>
        public const String ADMIN_USER_NAME = "Administrator";

    #endregion

    }
}
