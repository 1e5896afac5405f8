/*
 * Runs MainForm in a Windows Forms message loop on an STA thread, with visual styles enabled.
 */
using System;
using System.Windows.Forms;
using ZalmeMex.Forms;

namespace ZalmeMex
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
