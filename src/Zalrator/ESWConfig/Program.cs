/*
 * Starts the Windows Forms application with visual styles and runs MainForm on an STA thread until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace Zalrator.ESWConfig
{
    static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
