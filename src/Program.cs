/*
 * Starts the message loop with MainForm as the program's main window.
 */
using System;
using System.Windows.Forms;

namespace BelteTix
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
