/*
 * Wraps two injected parts as an interview type. Init initializes and registers them in order, and
 * that order is the order InterviewParts reports. Before Init, the collection is empty.
 */
using System.Collections.Generic;
using AlmeTec.Interfaces;
using AlmeTec.InterviewParts.Type4;

namespace AlmeTec.InterviewTypes
{
    sealed class InterviewType4 : IInterviewType
    {
        public InterviewType4(InterviewPart1 oPart1, InterviewPart2 oPart2)
        {
            m_oPart1 = oPart1;
            m_oPart2 = oPart2;
        }

        public void Init()
        {
            m_oPart1.Init();
            m_listPartPresenters.Add(m_oPart1);

            m_oPart2.Init();
            m_listPartPresenters.Add(m_oPart2);
        }

        public ICollection<IInterviewPartPresenter> InterviewParts
        {
            get { return m_listPartPresenters; }
        }
        /// <summary>
        /// A fixed label that is independent of the parts.
        /// </summary>
        public string DisplayName
        {
            get { return "Część czwarta"; }
        }

        #region Fields

        private InterviewPart1 m_oPart1;
        private InterviewPart2 m_oPart2;

        private List<IInterviewPartPresenter> m_listPartPresenters = new List<IInterviewPartPresenter>();

        #endregion
    }
}
