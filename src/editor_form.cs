/*
 * Lists the .data files of the logged-in account: the Objects folder on the left and
 * Person\Objects on the right, both without extensions. Buttons open add and account-editing
 * windows without hiding this one. A 500 ms timer watches for refresh marker files and reloads the
 * lists once a marker disappears. It restarts the application instead if the account folder is
 * gone.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class editor_form : Form
    {
        /// <summary>
        /// Account folder path built from log_form.login; for example, login ann gives
        /// Accounts\ann.
        /// </summary>
        public static string temp;
        /// <summary>
        /// Remembers that a marker was seen on an earlier tick, so each marker's disappearance
        /// causes one reload, not one per tick.
        /// </summary>
        private bool refresh = false;

        public editor_form()
        {
            InitializeComponent();
            temp = "Accounts\\" + log_form.login;
            load_list();
        }

        private void load_list()
        {
            // Creating both folders first keeps GetFiles from throwing for a new account.
            Directory.CreateDirectory(temp + "\\Objects");
            Directory.CreateDirectory(temp + "\\Person\\Objects");
            // Clearing first makes a reload replace entries rather than duplicate them.
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            foreach (string f in Directory.GetFiles(temp + "\\Objects", "*.data"))
                listBox1.Items.Add(Path.GetFileNameWithoutExtension(f));
            foreach (string f in Directory.GetFiles(temp + "\\Person\\Objects", "*.data"))
                listBox2.Items.Add(Path.GetFileNameWithoutExtension(f));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            add_form f = new add_form();
            f.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            add_person f = new add_person();
            f.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            account_edit_accept_form f = new account_edit_accept_form();
            f.Show();
        }

        // Пока открыто окно добавления или редактирования, есть файл refresh; когда он исчезает, список обновляется
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A marker in the account folder or in the working directory both count.
            if (File.Exists(temp + "\\refresh") || File.Exists("refresh"))
            {
                refresh = true;
            }
            else if (refresh)
            {
                refresh = false;
                // A reload here would recreate empty folders for a deleted account, so a restart
                // is done instead.
                if (Directory.Exists(temp))
                    load_list();
                else
                    Application.Restart();
            }
        }

        private void editor_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            Application.Exit();
        }
    }
}
