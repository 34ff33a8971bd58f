using IxneRex.Services;
using SolvaRo.Forms.Czesc1;

namespace SolvaRo.Forms.Czesc2
{
    /// <summary>
    /// Household members of a type 2 interview: the same fourteen rows as page 1.2 of a type 1
    /// interview.
    /// </summary>
    public class Type2Page2_1Control : Page1_2Control
    {
        public Type2Page2_1Control(ICentralDictonaryService oDictonaryService) : base(oDictonaryService)
        {
        }
    }
}
