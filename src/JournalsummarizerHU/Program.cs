/*
 * Starts the Windows Forms app: it turns on visual styles, sets the text-rendering default before
 * any window exists, then runs a MainDlg instance until it closes.
 */
using System;
using System.Windows.Forms;

namespace Telbetec.JournalsummarizerHU
{
    static class Program
    {
        /// <summary>
        /// Az alkalmazás fő belépési pontja.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainDlg());
        }
    }
}
