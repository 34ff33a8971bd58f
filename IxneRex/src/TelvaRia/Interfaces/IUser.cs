/*
 * User record with settable Login and Haslo strings and a long Id.
 */
namespace TelvaRia.Interfaces
{
    public interface IUser
    {
        string Login { get; set; }
        string Haslo { get; set; }
        long Id { get; set; }
    }
}
