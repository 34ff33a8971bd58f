/*
 * Builds an interview type from three injected parts. Init initializes them in order 1 to 3 and
 * appends each to the exposed list only after its own Init has finished. Before Init,
 * InterviewParts returns an empty collection.
 */
using System.Collections.Generic;
using AlmeTec.Interfaces;
using AlmeTec.InterviewParts.Type7;

namespace AlmeTec.InterviewTypes
{
    sealed class InterviewType7 : IInterviewType
    {
        public InterviewType7(InterviewPart1 oPart1, InterviewPart2 oPart2, InterviewPart3 oPart3)
        {
            m_oPart1 = oPart1;
            m_oPart2 = oPart2;
            m_oPart3 = oPart3;
        }

        public void Init()
        {
            m_oPart1.Init();
            m_listPartPresenters.Add(m_oPart1);

            m_oPart2.Init();
            m_listPartPresenters.Add(m_oPart2);
            
            m_oPart3.Init();
            m_listPartPresenters.Add(m_oPart3);           
        }

        /// <summary>
        /// Callers receive the internal list itself, so adding or removing through it changes the
        /// parts this type reports.
        /// </summary>
        public ICollection<IInterviewPartPresenter> InterviewParts
        {
            get { return m_listPartPresenters; }
        }
        public string DisplayName
        {
            get { return "Część siódma"; }
        }

        #region Fields

        private InterviewPart1 m_oPart1;
        private InterviewPart2 m_oPart2;
        private InterviewPart3 m_oPart3;

        private List<IInterviewPartPresenter> m_listPartPresenters = new List<IInterviewPartPresenter>();

        #endregion
    }
}
