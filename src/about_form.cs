/*
 * Shows the program version and lets the user go to the bug report window or back to a new main
 * window. It hides itself in both cases. Closing it any other way ends the whole application.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication2
{
    public partial class about_form : Form
    {
        public about_form()
        {
            InitializeComponent();
            // Replaces the designer's label text with the version constant from home_form.
            label1.Text = "Версия " + home_form.current_version;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Hide is used instead of Close because Close would raise FormClosing, and that
            // handler exits the application.
            this.Hide();
            bug_report_form f = new bug_report_form();
            f.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Hide();
            home_form f = new home_form();
            f.Show();
        }

        private void about_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            Application.Exit();
        }
    }
}
