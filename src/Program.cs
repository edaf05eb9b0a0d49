using System;
using System.Windows.Forms;

namespace Pentomino2D
{
    static class Program
    {
        /// <summary>
        /// Einstiegspunkt: startet das Hauptformular.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must come before the first window is created, and
            // SetCompatibleTextRenderingDefault throws once one exists. Run blocks until frmMain
            // closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
