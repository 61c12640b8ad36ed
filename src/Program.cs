using System;
using System.Windows.Forms;

namespace PDF.MForm
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
