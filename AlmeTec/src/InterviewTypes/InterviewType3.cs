/*
 * Combines two injected parts into an interview type. Init initializes part 1 and then part 2,
 * appending each to the list that InterviewParts returns. The list stays empty until Init has run.
 */
using System.Collections.Generic;
using AlmeTec.Interfaces;
using AlmeTec.InterviewParts.Type3;

namespace AlmeTec.InterviewTypes
{
    sealed class InterviewType3 : IInterviewType
    {
        public InterviewType3(InterviewPart1 oPart1, InterviewPart2 oPart2)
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

        /// <summary>
        /// Returns the internal list directly, not a snapshot.
        /// </summary>
        public ICollection<IInterviewPartPresenter> InterviewParts
        {
            get { return m_listPartPresenters; }
        }
        public string DisplayName
        {
            get { return "Część trzecia"; }
        }

        #region Fields

        private InterviewPart1 m_oPart1;
        private InterviewPart2 m_oPart2;
     
        private List<IInterviewPartPresenter> m_listPartPresenters = new List<IInterviewPartPresenter>();

        #endregion
    }
}
