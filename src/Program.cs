using System;
using System.Windows.Forms;

namespace GallaLio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            QATT_Main_Form form = new QATT_Main_Form();
            // The session loop in lets_open_nas pumps messages, and under Mono it takes the quit
            // that closing the form posts; the close box ends the process, and so does Exit.
            form.FormClosed += delegate { Environment.Exit(0); };
            Application.Run(form);
        }
    }
}
