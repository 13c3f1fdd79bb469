/*
 * Entry point: runs the message loop with the project-loading form as the main window.
 */
using System;
using System.Windows.Forms;

namespace KVSA_Model
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLoadProject());
        }
    }
}
