/*
 * Shared Init method inherited by several presenter contracts in this namespace.
 */
namespace AlmeTec.Interfaces
{
    public interface IAlmeTec
    {
        void Init();
    }
}
