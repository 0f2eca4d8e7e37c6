using System;
using System.Windows.Forms;

namespace Zalviria.RDP.Explorer
{
    internal static class Program
    {
        /// <summary>
        /// Arguments: [title] [path]. A missing title shows the application title alone, and a
        /// missing path starts in the user's Documents folder.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string title = args.Length > 0 ? args[0] : null;
            string path = args.Length > 1 ? args[1] : null;

            Application.Run(new Explorer(title, path));
        }
    }
}
