namespace Beldevex.DB.EmpatiaService {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void dajSzablonyCompletedEventHandler(object sender, dajSzablonyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void wyslijWywiadyCompletedEventHandler(object sender, wyslijWywiadyCompletedEventArgs e);
}
