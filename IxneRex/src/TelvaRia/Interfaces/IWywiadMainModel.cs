/*
 * Interview model contract: a read-only Id, a flag, an int, four DateTime fields, a Podpis string,
 * and the respondent and user objects, all settable except Id.
 */
using System;
using IxneRex.Models.Interview.Common;
using TelvaRia.Models;

namespace TelvaRia.Interfaces
{
    public interface IWywiadMainModel
    {
        /// <summary>
        /// Id wywiadu
        /// </summary>
        long Id { get; }
        bool CzyWyslanyKubSkasowany { get; set; }
        int CzescWywiadu { get; set; }
        DateTime Stworzony { get; set; }
        DateTime Modyfikacja { get; set; }
        DateTime Zatwierdzony { get; set; }
        DateTime Wyslany { get; set; }
        string Podpis { get; set; }
        CzlonekRodziny Respondent { get; set; }
        User User { get; set; }
    }
}
