/*
 * Looks up a dictionary by its code string, returning string keys mapped to string values.
 */
using System.Collections.Generic;

namespace IxneRex.Services
{
    public interface ICentralDictonaryService
    {
        IDictionary<string, string> GetDictonary(string strKodSlownika);
    }
}
