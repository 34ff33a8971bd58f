using System;
using System.Xml.Serialization;
using IxneRex.Model;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    /// <summary>
    /// Household income and expenses. DochodKwota is the total InterviewType1Model computes from the
    /// members' incomes.
    /// </summary>
    public class DochodWydatki : IChangeNotification
    {
        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String DochodKwota { get; set; }

        public String WydatkiKwota { get; set; }

        #region IChangeNotification Members

        public event EventHandler Changed;

        public void ChangeMade(string strPropertyName)
        {
            if (this.Changed != null)
                this.Changed(strPropertyName, null);
        }

        #endregion
    }
}
