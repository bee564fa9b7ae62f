/*
 * Entry point: turns on visual styles and GDI text rendering, then runs the message loop with
 * BaseForm as the main form until it closes.
 */
using System;
using System.Windows.Forms;
using JukeDoX.Forms;

namespace JukeDoX
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BaseForm());
        }
    }
}
