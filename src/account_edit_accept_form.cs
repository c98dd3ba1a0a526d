/*
 * Asks the logged-in user for their current password before opening the account editor. The input
 * is compared with the first line of that account's data file. On a match, the login is copied
 * into a static field and the editor opens.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class account_edit_accept_form : Form
    {
        public static string public_login;

        public account_edit_accept_form()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FileStream fs = new FileStream("Accounts\\" + log_form.login + "\\" + log_form.login + ".data", FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            // An empty file yields null here, so it becomes an empty string; an empty box then
            // matches an empty stored password.
            string pass = sr.ReadLine() ?? "";
            sr.Close();
            if (pass == pass_box.Text)
            {
                public_login = log_form.login;
                // Close is used because this form has no FormClosing handler, so closing it does
                // not exit the application.
                Close();
                account_editor_form f = new account_editor_form();
                f.Show();
            }
            else
            {
                MessageBox.Show("Неверный пароль!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
