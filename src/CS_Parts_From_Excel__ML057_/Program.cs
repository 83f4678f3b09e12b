/*
 * Runs the main window frmMain on a single-threaded apartment message loop.
 */
using System;
using System.Windows.Forms;

namespace CS_Parts_From_Excel__ML057_
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
