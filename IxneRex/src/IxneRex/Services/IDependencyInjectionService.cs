/*
 * Resolves an instance of type T registered under the given name string.
 */
namespace IxneRex.Services
{
    public interface IDependencyInjectionService
    {
        T GetInstance<T>(string strName);
    }
}
