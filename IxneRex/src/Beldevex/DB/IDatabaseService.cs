/*
 * Declares opening a database from a path and reopening it.
 */
using System;

namespace Beldevex.DB
{
    public interface IDatabaseService
    {
        void OpenDatabase(String strPath);
        void ReopenDatabase();
    }
}
