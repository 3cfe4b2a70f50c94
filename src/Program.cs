/*
 * Starts the app by showing MainForm on an STA thread, which OpenFileDialog needs.
 */
using System;
using System.Windows.Forms;


namespace SicMenuFE {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new MainForm());
        }
    }
}
