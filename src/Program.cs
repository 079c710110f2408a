/*
 * Starts the Windows Forms application with paketlemeForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace SelveVia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new paketlemeForm());
        }
    }
}
