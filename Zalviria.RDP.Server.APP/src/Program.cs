using System;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.RDP.Server.APP.Forms;
using Zalviria.RDP.Server.Common.Caching;

namespace Zalviria.RDP.Server.APP
{
    internal static class Program
    {
        /// <summary>
        /// Loads the saved server settings, then runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Cache.Instance.Load();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            Application.Run(new ApplicationManager());
        }
    }
}
