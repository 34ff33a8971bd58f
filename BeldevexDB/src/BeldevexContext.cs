/*
 * An Entity Framework Core context over a SQLite file whose path is fixed when the context is
 * built. The constructor stores the path, creates any missing parent folder, creates the database
 * if needed and then sets Linux owner and group permissions on the file. OnConfiguring turns the
 * stored path into the connection string, and OnModelCreating leaves one property out of the
 * mapping.
 */
using TelvaRia.Tools;
using TelvaRia.Models;
using Microsoft.EntityFrameworkCore;
 

using System;
using IxneRex.Models.Interview;
using IxneRex.Models.Interview.Common;

namespace Beldevex.DB
{
    class BeldevexContext : DbContext
    {
        /// <summary>
        /// Read by OnConfiguring, so it must be set before anything touches Database.
        /// </summary>
        String m_strDatabasePath;

        public DbSet<User> Users { get; set; }


        public DbSet<InterviewType1Model> InterviewType1Models { get; set; }
        public DbSet<InterviewType2Model> InterviewType2Models { get; set; }

        public DbSet<InterviewType3Model> InterviewType3Models { get; set; }


        public DbSet<InterviewType4Model> InterviewType4Models { get; set; }

        public DbSet<InterviewType7Model> InterviewType7Models { get; set; }


        public DbSet<ZrodloDochodu> ZrodloDochodu { get; set; }

        


        public BeldevexContext(String strDatabasePath)
        {
            m_strDatabasePath = strDatabasePath;



            // A bare file name yields an empty directory name here: the database then lies in the
            // current folder.
            String strDirPath = System.IO.Path.GetDirectoryName(strDatabasePath);

            if (!string.IsNullOrEmpty(strDirPath) && !System.IO.Directory.Exists(strDirPath))
                System.IO.Directory.CreateDirectory(strDirPath);

            // Runs only after the path field is set, since this first use of Database triggers
            // OnConfiguring. A missing file gets the full schema, while an existing one is left as
            // it is.
            Database.EnsureCreated();

            // Runs after EnsureCreated, when the SQLite file exists.
            LinuxHelper.SetLinuxOwnerAndGroupPermissionToFile(strDatabasePath);
        }



        protected override void OnConfiguring(DbContextOptionsBuilder optionbuilder)
        {
            // For example, the path "data/app.db" gives "Data Source=data/app.db".
            optionbuilder.UseSqlite($"Data Source={m_strDatabasePath}");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // ZrodloDochodu
            modelBuilder.Entity<ZrodloDochodu>().Ignore(z => z.CreationTime);
        }
    }

    
}
