/*
 * Holds the AktualnaPomoc section of the part-1 interview: a CzyPomocJOPS string, two dates and
 * two lists of WartoscListy. Its change event passes the property name as sender, like the other
 * models.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxneRex.Model;
using IxneRex.Models.Interview.Helpers;
using TelvaRia;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class AktualnaPomoc : IChangeNotification
    {
        public AktualnaPomoc()
        {
            this.PomocInnaRodzaj = new List<WartoscListy>();
            this.PomocInnaOdKogo = new List<WartoscListy>();
            // Both dates start at 1 January 1900 rather than at GlobalConsts.GetDefaultDateTime().
            this.DataZgloszenia = new DateTime(1900, 1, 1);
            this.DataPomocy = new DateTime(1900, 1, 1);
        }

        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String CzyPomocJOPS { get; set; }

        public DateTime DataZgloszenia { get; set; }

        public DateTime DataPomocy { get; set; }

        /// <summary>
        /// Items are written as TypPomocy and ZrodloPomocy elements, inside arrays named after
        /// their properties.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem("TypPomocy")]
        public List<WartoscListy> PomocInnaRodzaj { get; set; }

        [XmlArray()]
        [XmlArrayItem("ZrodloPomocy")]
        public List<WartoscListy> PomocInnaOdKogo { get; set; }
        #endregion
        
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
