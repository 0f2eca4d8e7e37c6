/*
 * Keeps the license state current while the adapter is open. Open starts the base host, creates
 * the license service and arms the base-class Timer, whose Elapsed event runs Process. Process
 * pauses the timer for each Update and then restarts it, logging any exception instead of
 * rethrowing it. Close stops the timer, drops the service and closes the base.
 */
using System;
using Zalviria.Logging;
using Zalviria.Win.Core.Services;


namespace Zalviria.RDP.Services
{
    /// <summary>
    /// A concrete ServiceAdapter class acting as a proxy for LicenseService.
    /// </summary>
    public class LicenseServiceAdapter : ServiceAdapter
    {
        /// <summary>
        /// Created in Open and set to null in Close; Process uses it between those calls.
        /// </summary>
        private ILicenseService licenseService;    //LicenseService instance

        /// <summary>
        /// Default Constructor
        /// </summary>
        public LicenseServiceAdapter()
            : base()
        {

        }

        /// <summary>
        /// Update the license as per the specified time frequency
        /// </summary>
        private void Process(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Stopping first keeps a slow Update from overlapping the next tick.
                Timer.Stop();
                licenseService.Update();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // This runs after both success and a logged failure, so one failed update does not
                // end later refreshes.
                Timer.Start();
            }
        }
        /// <summary>
        /// This method causes the LicenseService to load in memory runtime as per the 
        /// service adapter framework
        /// </summary>
        public override void Open()
        {
            try
            {
                base.Open(); //RDP: Open the Service Host
                licenseService = new LicenseService();
                // The interval is in milliseconds: 4 × 60 × 60 × 1000 = 14,400,000.
                Timer.Interval = 4 * 60 * 60 * 1000;// once in 4 hours
                Timer.Elapsed += Process;
                Timer.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// This method takes the LicenseService down forcibly as per the service 
        /// adapter framework
        /// </summary>
        public override void Close()
        {
            try
            {
                Timer.Stop();
                licenseService = null;
                base.Close();//RDP: Close the Service Host
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
    }
}
