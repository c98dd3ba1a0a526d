/*
 * Finishes a registration by writing the account to disk, then restarts the application. The
 * login, password, word and owner come from static fields of reg_form, so they must already be set
 * when the button is pressed.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class admimistration_form : Form
    {
        public admimistration_form()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only the administrator password box is checked; the reg_form values are written as
            // they are.
            if (pass_box.Text == "")
            {
                MessageBox.Show("Пароль администратора не введен!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // CreateDirectory leaves existing folders alone, and FileMode.Create below overwrites
            // an existing file for the same login.
            Directory.CreateDirectory("Accounts");
            Directory.CreateDirectory("Accounts\\" + reg_form.login);
            FileStream fs = new FileStream("Accounts\\" + reg_form.login + "\\" + reg_form.login + ".data", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            // Line order is the file layout: password, word, owner, then the administrator
            // password with no trailing newline. account_edit_accept_form reads the first line as
            // the password.
            sw.WriteLine(reg_form.password);
            sw.WriteLine(reg_form.word);
            sw.WriteLine(reg_form.owner);
            sw.Write(pass_box.Text);
            sw.Close();
            FileStream fs_s = new FileStream("Accounts\\" + reg_form.login + "\\account_setting.data", FileMode.Create);
            StreamWriter sw_s = new StreamWriter(fs_s);
            sw_s.Write(reg_form.owner);
            sw_s.Close();
            MessageBox.Show("Вы успешно зарегистрированы!", "Успешно!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Application.Restart();
        }
    }
}
