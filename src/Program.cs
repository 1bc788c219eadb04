/*
 * Runs Windows Forms with the connection window as its main form.
 */
using System;
using System.Windows.Forms;
using QRCode_Reader.FormUI;

namespace QRCode_Reader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ConnnectForm());
        }
    }
}
