using System;
using IxneRex.Context;

namespace Beldevex.DB.Contexts
{
    /// <summary>
    /// Implementation of IHeliosContext.
    /// </summary>
    class HeliosContext : IHeliosContext
    {
        /// <summary>
        /// Connected to helios indicator.
        /// </summary>
        private bool m_bConnected;

        /// <summary>
        /// Connected to helios indicator.
        /// </summary>
        public bool IsConnected { get { return this.m_bConnected; } }

        /// <summary>
        /// Main entrypoint for connection indicator changes.
        /// </summary>
        /// <param name="bConnected"></param>
        internal void SetConnectionState(bool bConnected)
        {
            // The flag is stored before handlers run, so IsConnected already reports the new state
            // inside ConnectionStateCahnged.
            this.m_bConnected = bConnected;

            // The null check skips raising the event when no handler is subscribed; the event
            // arguments passed are null.
            if(this.ConnectionStateCahnged != null)
            {
                this.ConnectionStateCahnged(this, null);
            }
        }

        /// <summary>
        /// Connection indicator changed event.
        /// </summary>
        public event EventHandler ConnectionStateCahnged;
    }
}
