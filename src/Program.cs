/*
 * Runs Form1 as the main window until it closes, with visual styles on.
 */
using System;
using System.Windows.Forms;

namespace 快点翻译
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
