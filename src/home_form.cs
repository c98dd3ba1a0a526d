/*
 * Main menu that hides itself and opens the login, registration or about window. It also keeps one
 * setting, stored as the text true or false in settings.data in the working directory. The
 * constructor reads that setting back, and the static checks field holds it for other code.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class home_form : Form
    {
        /// <summary>
        /// about_form appends this to its version label.
        /// </summary>
        public const string current_version = "1.0";
        /// <summary>
        /// Read once when the class is first used; the value is null if the key is absent.
        /// </summary>
        public static readonly string mail_password = System.Configuration.ConfigurationManager.AppSettings["mail_password"]; // пароль от почты для отчётов, из настроек программы
        /// <summary>
        /// Default used when settings.data does not exist.
        /// </summary>
        public static string checks = "false";

        public home_form()
        {
            InitializeComponent();
            if (File.Exists("settings.data"))
            {
                StreamReader sr = new StreamReader(new FileStream("settings.data", FileMode.Open));
                // An empty file gives null here, which the comparison below treats as unchecked.
                checks = sr.ReadLine();
                sr.Close();
            }
            // Changing Checked from false to true raises CheckedChanged, which rewrites
            // settings.data with the same value.
            checkBox1.Checked = checks == "true";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Hide();
            log_form f = new log_form();
            f.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Hide();
            reg_form f = new reg_form();
            f.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Hide();
            about_form f = new about_form();
            f.Show();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            checks = checkBox1.Checked ? "true" : "false";
            // FileMode.Create truncates, so the file holds just the one word.
            FileStream fs = new FileStream("settings.data", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(checks);
            sw.Close();
        }

        private void home_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            Application.Exit();
        }
    }
}
