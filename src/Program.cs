using System;
using System.Windows.Forms;

namespace eSConv
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The application runs for as long as the main converter dialog stays open.
            Application.Run(new CConvMainDlg());
        }
    }
}
