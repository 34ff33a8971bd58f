/*
 * Builds one interview type from six injected parts. Init calls each part's Init in the fixed
 * order 1 to 6 and appends the part to a list after its Init has run. InterviewParts exposes that
 * list, so it is empty until Init runs and then holds the six parts in order. Calling Init a
 * second time would initialize the parts again and append them a second time.
 */
using System.Collections.Generic;
using AlmeTec.Interfaces;
using AlmeTec.InterviewParts.Type1;

namespace AlmeTec.InterviewTypes
{
    sealed class InterviewType1 : IInterviewType
    {
        public InterviewType1(InterviewPart1 oPart1, InterviewPart2 oPart2, InterviewPart3 oPart3, InterviewPart4 oPart4, InterviewPart5 oPart5, InterviewPart6 oPart6)
        {
            m_oPart1 = oPart1;
            m_oPart2 = oPart2;
            m_oPart3 = oPart3;
            m_oPart4 = oPart4;
            m_oPart5 = oPart5;
            m_oPart6 = oPart6;
        }

        public void Init()
        {
            m_oPart1.Init();
            m_listPartPresenters.Add(m_oPart1);

            m_oPart2.Init();
            m_listPartPresenters.Add(m_oPart2);

            m_oPart3.Init();
            m_listPartPresenters.Add(m_oPart3);

            m_oPart4.Init();
            m_listPartPresenters.Add(m_oPart4);

            m_oPart5.Init();
            m_listPartPresenters.Add(m_oPart5);

            m_oPart6.Init();
            m_listPartPresenters.Add(m_oPart6);
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes made through this collection also change
        /// this type's parts.
        /// </summary>
        public ICollection<IInterviewPartPresenter> InterviewParts
        {
            get { return m_listPartPresenters; }
        }
        public string DisplayName
        {
            // A fixed Polish label. Each interview type returns its own label.
            get { return "Część pierwsza"; }
        }

        #region Fields

        private InterviewPart1 m_oPart1;
        private InterviewPart2 m_oPart2;
        private InterviewPart3 m_oPart3;
        private InterviewPart4 m_oPart4;
        private InterviewPart5 m_oPart5;
        private InterviewPart6 m_oPart6;

        private List<IInterviewPartPresenter> m_listPartPresenters = new List<IInterviewPartPresenter>();

        #endregion
    }
}
