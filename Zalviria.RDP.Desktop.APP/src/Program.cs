using System;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.RDP.Desktop.APP.Forms;
using Zalviria.RDP.Desktop.APP.Properties;

namespace Zalviria.RDP.Desktop.APP
{
    internal static class Program
    {
        /// <summary>
        /// Opens the change-password dialog for the signed-in user, or for the user named by the
        /// one optional argument. More arguments show the usage message.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                if (args.Length > 1)
                {
                    MessageBox.Show(Resources.CommandlineArgumentMessage, Resources.CommandlineArgumentTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string username = args.Length == 1 ? args[0] : Environment.UserName;

                Application.Run(new ChangePassword(username));
            }
            catch (Exception ex)
            {
                ex.WriteLog();
                MessageBox.Show(ex.Message, Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
