using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Beldevex.DB.EmpatiaService
{
    [GeneratedCode("System.Web.Services", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class dajSzablonyCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal dajSzablonyCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class wyslijWywiadyCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal wyslijWywiadyCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
