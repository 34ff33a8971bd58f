/*
 * Holds one entry of a family member's Dochod list: a Rodzaj code and a HaPrzel amount, which
 * InterviewType1Model adds into the household total. It supports value equality, cloning, and
 * updating in place from another entry with the same Id. Id and CreationTime are kept out of XML.
 */
using System;
using System.Xml.Serialization;
using IxneRex.Model;

namespace IxneRex.Models.Interview.Common
    {
    public class ZrodloDochodu : IChangeNotification
        {
        public ZrodloDochodu()
            {
            CreationTime = DateTime.UtcNow;
            Rodzaj = "00";
            }

    #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Rodzaj { get; set; }

        public Double HaPrzel { get; set; }

        [XmlIgnore()]
        public DateTime CreationTime { get; set; }

    #endregion

        #region IChangeNotification Members

        public event EventHandler Changed;

        /// <summary>
        /// Copies every property, including CreationTime, so the clone keeps the original timestamp
        /// rather than the one its own constructor set.
        /// </summary>
        public ZrodloDochodu Clone()
            {
            var clone = new ZrodloDochodu();
            clone.Id = Id;
            clone.Rodzaj = Rodzaj;
            clone.HaPrzel = HaPrzel;
            clone.CreationTime = CreationTime;
            return clone;
            }

        public void ChangeMade(string strPropertyName)
            {
            if (Changed != null)
                this.Changed(strPropertyName, null);
            }

        /// <summary>
        /// CreationTime is left out, so entries that differ only in creation time are equal.
        /// GetHashCode joins the same three values, so it stays consistent with this method.
        /// </summary>
        public override bool Equals(object obj)
            {
            if (obj == null)
                return false;

            var other = obj as ZrodloDochodu;
            if (other == null)
                return false;

            return (Id.Equals(other.Id) &&
                    HaPrzel == other.HaPrzel &&
                    Rodzaj == other.Rodzaj);
            }

        public override int GetHashCode()
            {
            return string.Format("{0}.{1}.{2}", Id, HaPrzel, Rodzaj).GetHashCode();
            }

        /// <summary>
        /// Returns false and changes nothing when the Ids differ; otherwise it copies HaPrzel and
        /// Rodzaj and returns true. newValue must not be null.
        /// </summary>
        public bool SynchronizedWith(ZrodloDochodu newValue)
            {
            if (!(Id == newValue.Id))
                return false;

            HaPrzel = newValue.HaPrzel;
            Rodzaj = newValue.Rodzaj;
            return true;
            }

        #endregion
        }
    }
