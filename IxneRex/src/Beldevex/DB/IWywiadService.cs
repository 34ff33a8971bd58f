/*
 * Declares the interview operations: creating one for a part number, choosing, saving, signing and
 * closing it, removing or restoring batches, listing the user's interviews, and XML export and
 * import. SaveInteview, SignInterview and CloseInteview take no interview argument, so they act on
 * an interview the implementation already holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TelvaRia.Interfaces;

namespace Beldevex.DB
{
    public interface IWywiadService
    {
        /// <summary>
        /// nNumerCzesci matches the model's CzescWywiadu value: 1, 2, 3, 4 or 7.
        /// </summary>
        void NewWywiad(int nNumerCzesci);

        void RemoveInterviews(ICollection<IWywiadMainModel> colInterviews, bool wasSend = true);

        void RestoreInterviews(ICollection<IWywiadMainModel> colInterviews);

        void SaveInteview();

        void SetInterview(IWywiadMainModel oModel);

        ICollection<IWywiadMainModel> WywiadyFromUser();

        Boolean SignInterview();

        Boolean RemoveSignature(IWywiadMainModel oModel);

        void CloseInteview();

        String SerializeInterviewToXML(IWywiadMainModel oWywiad);

        Int32 ImportInterviewFromXML(StreamReader oReader);

        Int32 ImportInterviewFromXML(String strXML);
    }
}
