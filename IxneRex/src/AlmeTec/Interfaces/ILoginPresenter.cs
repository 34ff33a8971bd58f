/*
 * Login contract; the caller gets the outcome only as the returned bool.
 */
namespace AlmeTec.Interfaces
{
    public interface ILoginPresenter
    {
        bool Login();
    }
}
