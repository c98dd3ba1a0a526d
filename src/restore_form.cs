/*
 * Lets the user set a new password for the account named by log_form.public_login. The change
 * button is enabled only while both boxes hold identical text. Pressing it validates the password,
 * rewrites the first line of the account's .data file while keeping the lines after it, and
 * restarts the application. The back button hides this form and opens a new login form, and
 * closing the window exits the application; any exception during the change shows an error and can
 * trigger a mailed report.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace WindowsFormsApplication2
{
    public partial class restore_form : Form
    {
        public restore_form()
        {
            InitializeComponent();
            // Enabled at the start because both boxes begin empty and therefore match.
            button1.Enabled = true;
        }

        private void restore_form_Load(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Runs on each change to the first box; every pass sets the same state, enabled for
            // "abc" and "abc" and disabled for "abc" and "ab".
            for (int i = 0; i < 10; i++)
            {
                if (pass_box.Text == pass2_box.Text)
                {
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
            }
        }

        private void pass2_box_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the handler above for the repeat box, so typing in either box updates the
            // button.
            for (int i = 0; i < 10; i++)
            {
                if (pass_box.Text == pass2_box.Text)
                {
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
            }
        }

        private void restore_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            // Closing this window ends the whole application instead of returning to another form.
            Application.Exit();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The form is hidden, not closed, so FormClosing and its Application.Exit call do not
            // run.
            this.Hide();
            log_form f = new log_form();
            f.Show();
        }

        private void button1_Click(object sender, EventArgs e)
        {
           
            try
            {
                
                // If the boxes differ, this method does nothing and shows no message.
                if (pass_box.Text == pass2_box.Text)
                {
                    string pass = pass_box.Text, pass2 = pass2_box.Text; int l = pass.Length, l1 = pass2.Length;
                    // The password must be at most 49 characters and contain none of the listed
                    // characters; letters, digits, @, - and _ pass. Example: "my_pass-1" passes,
                    // and "my.pass" fails on the dot.
                    if (l < 50 && !pass.Contains("\"") && !pass.Contains("\\") && !pass.Contains("%") && !pass.Contains("[") && !pass.Contains("]") && !pass.Contains("{") && !pass.Contains("}") && !pass.Contains("'") && !pass.Contains(".") && !pass.Contains(",") && !pass.Contains(">") && !pass.Contains("<") && !pass.Contains("?") && !pass.Contains("№") && !pass.Contains(";") && !pass.Contains(":") && !pass.Contains("!") && !pass.Contains("#") && !pass.Contains("$") && !pass.Contains("^") && !pass.Contains("&") && !pass.Contains("*") && !pass.Contains("(") && !pass.Contains(")") && !pass.Contains("+") && !pass.Contains("=") && !pass.Contains("|") && !pass.Contains("/"))
                    {
                        // pass2 equals pass at this point, so this check gives the same result as
                        // the one above.
                        if (l1 < 50 && !pass2.Contains("\"") && !pass2.Contains("\\") && !pass2.Contains("%") && !pass2.Contains("[") && !pass2.Contains("]") && !pass2.Contains("{") && !pass2.Contains("}") && !pass2.Contains("'") && !pass2.Contains(".") && !pass2.Contains(",") && !pass2.Contains(">") && !pass2.Contains("<") && !pass2.Contains("?") && !pass2.Contains("№") && !pass2.Contains(";") && !pass2.Contains(":") && !pass2.Contains("!") && !pass2.Contains("#") && !pass2.Contains("$") && !pass2.Contains("^") && !pass2.Contains("&") && !pass2.Contains("*") && !pass2.Contains("(") && !pass2.Contains(")") && !pass2.Contains("+") && !pass2.Contains("=") && !pass2.Contains("|") && !pass2.Contains("/"))
                        {
                            if (pass == pass2)
                            {
                                // The account file holds the password on its first line, followed
                                // by two more lines and an optional fourth.
                                string old_pass, word, owner;
                                string dop = null;
                                FileStream fsd = new FileStream("Accounts\\" + log_form.public_login + "\\" + log_form.public_login + ".data", FileMode.Open);
                                StreamReader sd = new StreamReader(fsd);
                                old_pass = sd.ReadLine();
                                word = sd.ReadLine();
                                owner = sd.ReadLine();
                                dop = sd.ReadLine();
                                sd.Close();
                                // The file is deleted and recreated with the new password in place
                                // of old_pass, which is read but never written back.
                                File.Delete("Accounts\\" + log_form.public_login + "\\" + log_form.public_login + ".data");
                                FileStream fs = new FileStream("Accounts\\" + log_form.public_login + "\\" + log_form.public_login + ".data", FileMode.Create);
                                StreamWriter f = new StreamWriter(fs);
                                // A fourth line is written only if one was read, so a three-line
                                // file stays three lines; the last line is written without a
                                // trailing newline.
                                if (dop != null)
                                {
                                    f.WriteLine(pass);
                                    f.WriteLine(word);
                                    f.WriteLine(owner);
                                    f.Write(dop);
                                }
                                else
                                {
                                    f.WriteLine(pass);
                                    f.WriteLine(word);
                                    f.Write(owner);
                                }
                                f.Close();
                                MessageBox.Show("Пароль успешно изменён!", "Уведомление", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Restarting takes the user back through the program's startup
                                // with the new password already stored.
                                Application.Restart();
                            }
                            else
                            {
                                MessageBox.Show("Пароли не совпадают!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Пароль пользователя может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина логина и пароля не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch
            {
                // A report is mailed only when home_form.checks is the string "true"; its body
                // includes reg_form.login, and a failed send is ignored.
                MessageBox.Show("Не удалось изменить пароль! Отчёт будет отправлен разработчикам, если в настройках включена опция 'отправка статистики'", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (home_form.checks == "true")
                {
                    try
                    {
                        #region Send e-mail
                        string smtp_username = "reports@mail.example";
                        string smtp_password = home_form.mail_password;
                        string _toMail = "reports@mail.example";

                        SmtpClient smtpClient = new SmtpClient("smtp.mail.ru", 2525);
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential(smtp_username, smtp_password);
                        smtpClient.EnableSsl = true;
                        MailMessage mail = new MailMessage(smtp_username, _toMail);
                        mail.Subject = "Отчёт об ошибке в KeepInventory " + home_form.current_version;
                        mail.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел краш при регистрации учётной записи * Переменные: reg_form.login: " + reg_form.login;
                        mail.IsBodyHtml = true;
                        smtpClient.Send(mail);
                        #endregion
                    }
                    catch
                    {
                        //отчёт не отправлен (например, нет сети) - работа продолжается
                    }
                }
            }

        }
    }
}
