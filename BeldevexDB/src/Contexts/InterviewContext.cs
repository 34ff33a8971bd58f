using System;
using TelvaRia.Interfaces;
using AlmeTec.Interfaces;

namespace Beldevex.DB.Contexts
{
    /// <summary>
    /// Implementation of IInterviewContext for DB layer.
    /// </summary>
    class InterviewContext : IInterviewContext
    {
        /// <summary>
        /// Interview type.
        /// </summary>
        private IInterviewType m_oInterviewType;

        /// <summary>
        /// Model of current interview.
        /// </summary>
        private IWywiadMainModel m_oModel;

        /// <summary>
        /// Interview type.
        /// </summary>
        public IInterviewType InterviewType { get { return this.m_oInterviewType; } }

        /// <summary>
        /// Current interview state.
        /// </summary>
        public bool IsSigned
        {
            get
            {
                // A null model counts as unsigned rather than throwing.
                if(this.m_oModel == null)
                {
                    return false;
                }

                // Any non-empty Podpis, even whitespace, marks the interview as signed.
                return string.IsNullOrEmpty(this.m_oModel.Podpis) == false;
            }
        }

        /// <summary>
        /// Model of current interview.
        /// </summary>
        public IWywiadMainModel Model { get { return this.m_oModel; } }

        /// <summary>
        /// Main entrypoint for model changes.
        /// </summary>
        /// <param name="oModel">New model.</param>
        internal void SetModel(IWywiadMainModel oModel)
        {
            //informacja o zmianie wywiadu
            if(ModelChanging != null)
            {
                // ModelChanging runs while Model still returns the old interview, letting handlers
                // read or store it before it is replaced.
                this.ModelChanging(this, null);
            }

            //ustawiam nowy model
            this.m_oModel = oModel;

            //event informujący o zmianie danych kontekstu
            if (ModelChanged != null)
            {
                // ModelChanged runs after assignment, so handlers see the new model, which may be
                // null.
                this.ModelChanged(this, null);
            }
        }

        /// <summary>
        /// Main entrypoint to manage saving in presenter layer.
        /// </summary>
        /// <returns>Statement if saving succession.</returns>
        internal bool savingInterview()
        {
            // Any exception thrown by a BeforeSaving handler is swallowed and reported as false,
            // so callers must check the result instead of catching.
            try
            {
                if (BeforeSaving != null)
                {
                    this.BeforeSaving(this, null);
                }
            }
            catch 
            {
                return false;
            }

            // With no BeforeSaving subscribers this always returns true.
            return true;
        }

        /// <summary>
        /// Update taskstrip.
        /// </summary>
        internal void UpdateRespondent()
        {
            //event informujący o zmianie danych kontekstu
            if (UpdateRespondentToolstrip != null)
            {
                this.UpdateRespondentToolstrip(this, null);
            }
        }

        /// <summary>
        /// Main entrypoint for current interview type.
        /// </summary>
        /// <param name="oInterviewType">Current interview type.</param>
        internal void SetInterviewType(IInterviewType oInterviewType)
        {
            // The type is stored even when null; the toolstrip refresh fires only for a non-null
            // type.
            this.m_oInterviewType = oInterviewType;

            //odświeżanie identyfikatora respondenta
            if(oInterviewType != null)
                UpdateRespondent();
        }

        /// <summary>
        /// Event triggered before changing of Model.
        /// </summary>
        public event EventHandler ModelChanging;

        /// <summary>
        /// Event triggered after changing of Model.
        /// </summary>
        public event EventHandler ModelChanged;

        /// <summary>
        /// Event triggered before saving interview.
        /// </summary>
        public event EventHandler BeforeSaving;

        /// <summary>
        /// Event triggered if persons need to updated.
        /// </summary>
        public event EventHandler UpdateRespondentToolstrip;
    }
}
