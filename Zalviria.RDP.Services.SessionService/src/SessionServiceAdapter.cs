/*
 * Calls EnsureSessions once per minute on the timer that comes from the ServiceAdapter base. Open
 * creates the session service, sets a one-minute interval, hooks Process to Elapsed and starts the
 * timer, and Close stops the timer and nulls the service. Process stops the timer for each run, so
 * a slow run does not start another, and restarts it only while the service is still set.
 */
using System;
using Zalviria.Logging;
using Zalviria.Win.Core.Services;

namespace Zalviria.RDP.Services
{
    /// <summary>
    /// Adapter for the session service
    /// </summary>
    public class SessionServiceAdapter : ServiceAdapter
    {
        #region Fields

        private ISessionService sessionService;

        #endregion Fields

        #region Ctors

        public SessionServiceAdapter() { }

        #endregion Ctors

        #region Methods

        private void Process(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Stop timer while processing
                this.Timer.Stop();

                // If Close has already nulled sessionService, this throws NullReferenceException,
                // which the catch logs, and the finally then leaves the timer stopped.
                sessionService.EnsureSessions();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // Start timer after processing, unless Close came in the meantime
                if (sessionService != null)
                    this.Timer.Start();
            }
        }

        /// <summary>
        /// Starts the service.
        /// </summary>
        public override void Open()
        {
            try
            {
                base.Open();

                sessionService = new SessionService();


                this.Timer.Interval = 60 * 1000; // 1 minute in milliseconds

                // Process after interval
                this.Timer.Elapsed += new System.Timers.ElapsedEventHandler(Process);
                this.Timer.Start();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }


        /// <summary>
        /// Stops the service.
        /// </summary>
        public override void Close()
        {
            try
            {
                this.Timer.Stop();

                // The finally block in Process checks for this null before it restarts the timer.
                sessionService = null;

                base.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        #endregion Methods
    }
}
