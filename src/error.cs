/*
 * Shows a fixed message that a window could not be opened; closing it ends the whole application.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication2
{
    public partial class error : Form
    {
        public error()
        {
            InitializeComponent();
        }

        private void error_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            Application.Exit();
        }
    }
}
