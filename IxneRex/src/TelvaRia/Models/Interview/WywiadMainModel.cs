using System;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Common;
using TelvaRia.Interfaces;

namespace TelvaRia.Models.Interview
{
    /// <summary>
    /// Data shared by every interview type. Read alone from a "Dokument" it tells the type through
    /// CzescWywiadu.
    /// </summary>
    [XmlRootAttribute("Dokument")]
    public class WywiadMainModel : IWywiadMainModel
    {
        public WywiadMainModel()
        {
            Respondent = new CzlonekRodziny();
        }

        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public Boolean CzyWyslanyKubSkasowany { get; set; }

        public Int32 CzescWywiadu { get; set; }

        public DateTime Stworzony { get; set; }

        public DateTime Modyfikacja { get; set; }

        public DateTime Zatwierdzony { get; set; }

        public DateTime Wyslany { get; set; }

        public String Podpis { get; set; }

        /// <summary>
        /// Password that Helios hands over with a template; importing it sets the user's password.
        /// </summary>
        public String Haslo { get; set; }

        public CzlonekRodziny Respondent { get; set; }

        [XmlIgnore()]
        public User User { get; set; }

        #endregion

        /// <summary>
        /// Raised with the property name as the sender.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Called once the model is created or loaded: respondent changes are raised as this model's
        /// Changed, then the derived model completes itself.
        /// </summary>
        public void PostCreated()
        {
            Respondent.Changed += new EventHandler(respondent_Changed);
            postConstructed();
        }

        protected virtual void postConstructed()
        {
        }

        private void respondent_Changed(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(sender, null);
        }
    }
}
