using System;
using TelvaRia.Interfaces;

namespace TelvaRia.Models
{
    /// <summary>
    /// A worker stored in the database; an empty Haslo means not yet authorised by Helios.
    /// </summary>
    public class User : IUser
    {
        public Int64 Id { get; set; }

        public String Login { get; set; }

        public String Haslo { get; set; }
    }
}
