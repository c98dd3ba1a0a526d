using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class log_form : Form
    {
        /// <summary>
        /// The password path sets login. Both the password and the code-word paths set
        /// public_login, so after a code-word match login may still hold an earlier value.
        /// </summary>
        public static string login;
        public static string public_login;

        public log_form()
        {
            InitializeComponent();
        }

        // Возвращает строку line файла учётной записи или null, если учётной записи нет
        private string read_line(int line)
        {
            // The login is used both as the folder name and as the file name, so "bob" gives
            // Accounts\bob\bob.data.
            string path = "Accounts\\" + log_box.Text + "\\" + log_box.Text + ".data", s = null;
            if (log_box.Text == "")
            {
                MessageBox.Show("Логин не введен!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            if (File.Exists(path) == false)
            {
                MessageBox.Show("Пользователь с таким логином не зарегистрирован!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open));
            // After the loop, s holds line number `line`, counting from 1. If the file has fewer
            // lines, ReadLine returns null.
            for (int i = 0; i < line; i++)
                s = sr.ReadLine();
            sr.Close();
            // A short file yields "" rather than null, so callers treat it as an existing account
            // whose line is empty. It then matches only an empty text box.
            return s ?? "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string pass = read_line(1);
            if (pass == null)
                return;
            // The comparison is exact and case-sensitive.
            if (pass == pass_box.Text)
            {
                login = log_box.Text;
                public_login = log_box.Text;
                this.Hide();
                editor_form f = new editor_form();
                f.Show();
            }
            else
            {
                MessageBox.Show("Неверный пароль!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string word = read_line(2);
            if (word == null)
                return;
            if (word == word_box.Text)
            {
                public_login = log_box.Text;
                this.Hide();
                restore_form f = new restore_form();
                f.Show();
            }
            else
            {
                MessageBox.Show("Неверное кодовое слово!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Hide();
            home_form f = new home_form();
            f.Show();
        }

        private void log_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            // Closing the login window ends the whole application, including any hidden forms.
            Application.Exit();
        }
    }
}
