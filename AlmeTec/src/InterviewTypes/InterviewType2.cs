/*
 * Groups four injected parts into one interview type. Init initializes parts 1 to 4 in order and
 * appends each one after its own Init has run. Until Init runs, the exposed collection is empty.
 */
using System.Collections.Generic;
using AlmeTec.Interfaces;
using AlmeTec.InterviewParts.Type2;

namespace AlmeTec.InterviewTypes
{
    sealed class InterviewType2 : IInterviewType
    {
        public InterviewType2(InterviewPart1 oPart1, InterviewPart2 oPart2, InterviewPart3 oPart3, InterviewPart4 oPart4)
        {
            m_oPart1 = oPart1;
            m_oPart2 = oPart2;
            m_oPart3 = oPart3;
            m_oPart4 = oPart4;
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
        }

        /// <summary>
        /// Returns the live internal list, so changes made through it affect this type's part list.
        /// </summary>
        public ICollection<IInterviewPartPresenter> InterviewParts
        {
            get { return m_listPartPresenters; }
        }
        public string DisplayName
        {
            // A constant label that does not depend on the parts or their state.
            get { return "Część druga"; }
        }

        #region Fields

        private InterviewPart1 m_oPart1;
        private InterviewPart2 m_oPart2;
        private InterviewPart3 m_oPart3;
        private InterviewPart4 m_oPart4;

        private List<IInterviewPartPresenter> m_listPartPresenters = new List<IInterviewPartPresenter>();

        #endregion
    }
}
