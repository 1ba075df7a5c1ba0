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
            Application.Run(new QATT_Main_Form());
        }
    }
}
