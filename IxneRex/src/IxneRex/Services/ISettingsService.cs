/*
 * Supplies ISettings through ReadSetting, with a SettingsLoaded flag that callers can check first.
 */
using IxneRex.Models;

namespace IxneRex.Services
{
    public interface ISettingsService
    {
        ISettings ReadSetting();
        bool SettingsLoaded { get; }
    }
}
