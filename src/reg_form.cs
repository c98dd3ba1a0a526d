/*
 * Runs a registration dialog that checks a login, password, code word and owner typed by the user
 * and stores them as one account file per login. The TextChanged handlers for the login, code word
 * and owner boxes keep the register button enabled only while all three boxes hold text; the
 * password boxes play no part in this. Clicking register copies the boxes into the static fields
 * and checks them in a fixed order. If every check passes, it writes
 * Accounts\<login>\<login>.data, or opens admimistration_form when the administration checkbox is
 * ticked. A failure while creating the account shows an error and, if enabled, mails a report;
 * cancelling restarts the application and closing the form exits it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Net;
namespace WindowsFormsApplication2
{
    public partial class reg_form : Form
    {
        /// <summary>
        /// Builds the controls and starts with the register button disabled, so the TextChanged
        /// handlers must enable it. If InitializeComponent throws, the exception is discarded: this
        /// form hides itself and the error form is shown instead.
        /// </summary>
        public reg_form()
        {
            try
            {
                InitializeComponent();
                button1.Enabled = false;
            }
            catch
            {
                this.Hide();
                error e = new error();
                e.Show();
            }
        }
        /// <summary>
        /// Hold the values submitted by the last click of the register button. Being static, they
        /// are shared by every reg_form instance and outlive the form itself.
        /// </summary>
        public static string login;
        public static string password;
        public static string word;
        public static string owner;
        private void button1_Click(object sender, EventArgs e)
        {
            
            // All four are cleared first so that values from an earlier click do not carry over
            // into this one if the check below is not passed.
            login = null;
            password = null;
            word = null;
            owner = null;

            if (log_box.Text != null && pass_box.Text != null)
            {
                login = Convert.ToString(log_box.Text);
                password = Convert.ToString(pass_box.Text);
                word = Convert.ToString(word_box.Text);
                owner = Convert.ToString(owner_box.Text);


                // Lengths used by the under-50 checks below. For example, a 49-character login
                // passes v < 50, while a 50-character login is rejected.
                int v = login.Length;
                int s = password.Length;
                int k = word.Length;
                int o = owner.Length;


                // Checks run in a fixed order: login not empty, no existing account file, login
                // rules, then password, code word, owner and finally the password confirmation.
                // The first check that fails ends the click, in most cases with a warning.
                if (login != "")
                {
                    // An account counts as taken only when its .data file exists, so an
                    // Accounts\<login> folder that lacks the file does not block registration.
                    if (File.Exists("Accounts\\" + login + "\\" + login + ".data") == true)
                    {
                        MessageBox.Show("Пользователь с таким логином уже зарегистрирован!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Rejects the reserved login "log", any login of 50 or more characters,
                        // and any login containing one of the listed punctuation characters.
                        // Because \ and / are among them, an accepted login forms a single folder
                        // name and a single file name in the paths built below.
                        if (login != "log" && v < 50 && login.Contains("\"") == false && login.Contains("\\") == false && login.Contains("%") == false && login.Contains("[") == false && login.Contains("{") == false && login.Contains("}") == false && login.Contains("'") == false && login.Contains(".") == false && login.Contains(",") == false && login.Contains(">") == false && login.Contains("<") == false && login.Contains("?") == false && login.Contains("№") == false && login.Contains(";") == false && login.Contains(":") == false && login.Contains("!") == false && login.Contains("#") == false && login.Contains("$") == false && login.Contains("^") == false && login.Contains("&") == false && login.Contains("*") == false && login.Contains("(") == false && login.Contains(")") == false && login.Contains("+") == false && login.Contains("=") == false && login.Contains("|") == false && login.Contains("/") == false)
                        {
                            // A non-empty password goes through the full chain that ends with the
                            // confirmation check. An empty password is handled by the separate if
                            // (password == "") branch further down.
                            if (password != "")
                            {
                                // Applies the same length limit and character test as for the
                                // login, but to the password; the reserved name "log" is not
                                // checked here.
                                if (s < 50 && password.Contains("\"") == false && password.Contains("\\") == false && password.Contains("%") == false && password.Contains("[") == false && password.Contains("]") == false && password.Contains("{") == false && password.Contains("}") == false && password.Contains("'") == false && password.Contains(".") == false && password.Contains(",") == false && password.Contains(">") == false && password.Contains("<") == false && password.Contains("?") == false && password.Contains("№") == false && password.Contains(";") == false && password.Contains(":") == false && password.Contains("!") == false && password.Contains("#") == false && password.Contains("$") == false && password.Contains("^") == false && password.Contains("&") == false && password.Contains("*") == false && password.Contains("(") == false && password.Contains(")") == false && password.Contains("+") == false && password.Contains("=") == false && password.Contains("|") == false && password.Contains("/") == false)
                                {

                                    // On this path an empty code word ends the click with no
                                    // message. The button is normally disabled in that case by
                                    // word_box_TextChanged.
                                    if (word != "")
                                    {
                                        if(k<50 && word.Contains("\"") == false && word.Contains("\\") == false && word.Contains("%") == false && word.Contains("[") == false && word.Contains("]") == false && word.Contains("{") == false && word.Contains("}") == false && word.Contains("'") == false && word.Contains(".") == false && word.Contains(",") == false && word.Contains(">") == false && word.Contains("<") == false && word.Contains("?") == false && word.Contains("№") == false  && word.Contains(";") == false && word.Contains(":") == false && word.Contains("!") == false && word.Contains("#") == false && word.Contains("$") == false && word.Contains("^") == false && word.Contains("&") == false && word.Contains("*") == false && word.Contains("(") == false && word.Contains(")") == false && word.Contains("+") == false && word.Contains("=") == false && word.Contains("|") == false && word.Contains("/") == false)
                                        {
                                            // The owner is tested only for length and characters,
                                            // so an empty owner passes this check.
                                            if(o < 50 && owner.Contains("\"") == false && owner.Contains("\\") == false && owner.Contains("%") == false && owner.Contains("[") == false && owner.Contains("{") == false && owner.Contains("}") == false && owner.Contains("'") == false && owner.Contains(".") == false && owner.Contains(",") == false && owner.Contains(">") == false && owner.Contains("<") == false && owner.Contains("?") == false && owner.Contains("№") == false && owner.Contains(";") == false && owner.Contains(":") == false && owner.Contains("!") == false && owner.Contains("#") == false && owner.Contains("$") == false && owner.Contains("^") == false && owner.Contains("&") == false && owner.Contains("*") == false && owner.Contains("(") == false && owner.Contains(")") == false && owner.Contains("+") == false && owner.Contains("=") == false && owner.Contains("|") == false && owner.Contains("/") == false)
                                            {
                                                // The confirmation compares the two password boxes
                                                // directly. If they differ, a warning is shown and
                                                // nothing is written.
                                                if (pass2_box.Text == pass_box.Text)
                                                {
                                                    try
                                                    {
                                                        // When the checkbox is unticked, the account file is
                                                        // written here. When it is ticked,
                                                        // admimistration_form is opened, nothing is written
                                                        // by this method, and this form stays open.
                                                        if (checkBox1.Checked == false)
                                                        {
                                                            // CreateDirectory does nothing if the folder already
                                                            // exists, so every registration can call it without
                                                            // checking first.
                                                            Directory.CreateDirectory("Accounts");
                                                            Directory.CreateDirectory("Accounts\\" + login);
                                                            // FileMode.Create creates the file or truncates an
                                                            // existing one. Only the existence check above keeps
                                                            // an existing account from being replaced.
                                                            FileStream fs = new FileStream("Accounts\\" + login + "\\" + login + ".data", FileMode.Create);
                                                            StreamWriter sw = new StreamWriter(fs);
                                                            sw.WriteLine(password);
                                                            sw.WriteLine(word);
                                                            sw.Write(owner);
                                                            // Closing the writer flushes the buffered text and
                                                            // also closes the underlying FileStream.
                                                            sw.Close();
                                                            MessageBox.Show("Вы успешно зарегистрированы!", "Успешно!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            // Restarts the whole application after the success
                                                            // message, so a new instance starts with the account
                                                            // file already on disk.
                                                            Application.Restart();
                                                        }
                                                        else
                                                        {
                                                            admimistration_form pos = new admimistration_form();
                                                            pos.Show();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // Any exception in the try block lands here, whether
                                                        // from creating folders, writing the file or opening
                                                        // the administration form. The message box is modal,
                                                        // so the report below is attempted only after the
                                                        // user closes it.
                                                        MessageBox.Show("Не удалось создать учётную запись! Возможно, вы пытались использовать неподдерживаемые символы, например кавычки. Отчёт об ошибке будет отправлен разработчику, если в настройках активирована опция 'отправка статистики'", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        // Reporting runs only when the shared
                                                        // home_form.checks string equals "true" exactly.
                                                        if(home_form.checks == "true")
                                                        {
                                                            try
                                                            {
                                                                string from = "reports@mail.example";
                                                                // The sender and recipient are the same address, and
                                                                // the SMTP password comes from
                                                                // home_form.mail_password.
                                                                string pass = home_form.mail_password;
                                                                string to = "reports@mail.example";

                                                                // With EnableSsl set, SmtpClient upgrades the
                                                                // connection on port 2525 to TLS before it
                                                                // authenticates with the given credentials.
                                                                SmtpClient smtp = new SmtpClient("smtp.mail.ru", 2525);
                                                                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                                                                smtp.UseDefaultCredentials = false;
                                                                smtp.Credentials = new NetworkCredential(from, pass);
                                                                smtp.EnableSsl = true;
                                                                MailMessage m = new MailMessage(from, to);
                                                                m.Subject = "Отчёт об ошибке в KeepInventory " + home_form.current_version;
                                                                // The body contains a timestamp in dd.MM.yyyy |
                                                                // HH:mm:ss form and the attempted login. For
                                                                // example, login user1 ends the body with
                                                                // "reg_form.login: user1". The body is flagged as
                                                                // HTML.
                                                                m.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел краш при регистрации учётной записи * Переменные: reg_form.login: " + login;
                                                                m.IsBodyHtml = true;

                                                                // Send is synchronous and blocks the UI thread until
                                                                // the server answers or the call fails.
                                                                smtp.Send(m);
                                                            }
                                                            catch
                                                            {
                                                                //отчёт не отправлен (например, нет сети) - работа продолжается
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Пароли не совпадают!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Владелец может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина кодового слова не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Кодовое слово содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина кодового слова не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Пароль пользователя может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина логина и пароля не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                            }
                            // This is a separate if, not an else. Because password does not change
                            // inside the block above, at most one of the two branches runs per
                            // click.
                            if (password == "")
                            {
                                // Path for an empty password: the password rules and the
                                // confirmation box are skipped, but the code word and owner get
                                // the same length and character tests. An empty code word also
                                // passes here, since only length and characters are tested.
                                if (k < 50 && word.Contains("\"") == false && word.Contains("\\") == false && word.Contains("%") == false && word.Contains("[") == false && word.Contains("]") == false && word.Contains("{") == false && word.Contains("}") == false && word.Contains("'") == false && word.Contains(".") == false && word.Contains(",") == false && word.Contains(">") == false && word.Contains("<") == false && word.Contains("?") == false && word.Contains("№") == false && word.Contains(";") == false && word.Contains(":") == false && word.Contains("!") == false && word.Contains("#") == false && word.Contains("$") == false && word.Contains("^") == false && word.Contains("&") == false && word.Contains("*") == false && word.Contains("(") == false && word.Contains(")") == false && word.Contains("+") == false && word.Contains("=") == false && word.Contains("|") == false && word.Contains("/") == false)
                                {
                                    if (o < 50 && owner.Contains("\"") == false && owner.Contains("\\") == false && owner.Contains("%") == false && owner.Contains("[") == false && owner.Contains("{") == false && owner.Contains("}") == false && owner.Contains("'") == false && owner.Contains(".") == false && owner.Contains(",") == false && owner.Contains(">") == false && owner.Contains("<") == false && owner.Contains("?") == false && owner.Contains("№") == false && owner.Contains(";") == false && owner.Contains(":") == false && owner.Contains("!") == false && owner.Contains("#") == false && owner.Contains("$") == false && owner.Contains("^") == false && owner.Contains("&") == false && owner.Contains("*") == false && owner.Contains("(") == false && owner.Contains(")") == false && owner.Contains("+") == false && owner.Contains("=") == false && owner.Contains("|") == false && owner.Contains("/") == false)
                                    {

                                        try
                                        {
                                            if (checkBox1.Checked == false)
                                            {
                                                // Uses the same file layout as the other branch,
                                                // with an empty first line because password is "".
                                                // For example, login user1, word w1 and owner o1
                                                // write an empty line, then w1, then o1.
                                                Directory.CreateDirectory("Accounts");
                                                Directory.CreateDirectory("Accounts\\" + login);
                                                FileStream fs = new FileStream("Accounts\\" + login + "\\" + login + ".data", FileMode.Create);
                                                StreamWriter sw = new StreamWriter(fs);
                                                sw.WriteLine(password);
                                                sw.WriteLine(word);
                                                sw.Write(owner);
                                                sw.Close();
                                                // Unlike the other branch, success here hides this
                                                // form and opens a new home_form instead of
                                                // restarting the application. The success message
                                                // appears after the home form is shown.
                                                this.Hide();
                                                home_form pos = new home_form();
                                                pos.Show();
                                                MessageBox.Show("Вы успешно зарегистрированы!", "Успешно!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                admimistration_form pos = new admimistration_form();
                                                pos.Show();
                                            }
                                        }
                                        catch
                                        {
                                            // Handles failure the same way as the non-empty
                                            // branch: an error message, then an optional report
                                            // mail.
                                            MessageBox.Show("Не удалось создать учётную запись! Возможно, вы пытались использовать неподдерживаемые символы, например кавычки. Отчёт об ошибке будет отправлен разработчику, если в настройках активирована опция 'отправка статистики'", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            if (home_form.checks == "true")
                                            {
                                                try
                                                {
                                                    string from = "reports@mail.example";
                                                    string pass = home_form.mail_password;
                                                    string to = "reports@mail.example";

                                                    SmtpClient smtp = new SmtpClient("smtp.mail.ru", 2525);
                                                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                                                    smtp.UseDefaultCredentials = false;
                                                    smtp.Credentials = new NetworkCredential(from, pass);
                                                    smtp.EnableSsl = true;
                                                    MailMessage m = new MailMessage(from, to);
                                                    m.Subject = "Отчёт об ошибке в KeepInventory " + home_form.current_version;
                                                    m.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел краш при регистрации учётной записи * Переменные: reg_form.login: " + login;
                                                    m. IsBodyHtml = true;

                                                    smtp.Send(m);
                                                }
                                                catch
                                                {
                                                    //отчёт не отправлен (например, нет сети) - работа продолжается
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Владелец может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина кодового слова не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Кодовое слово может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина кодового слова не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }
                        else
                        {
                            // Only the login box is cleared; the other boxes keep their text.
                            // Setting Text raises log_box_TextChanged, which disables the register
                            // button until a login is typed again.
                            log_box.Text = "";
                            MessageBox.Show("Логин пользователя может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина логина и пароля не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Логин не введен!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

        }

        private void reg_form_Load(object sender, EventArgs e)
        {
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancelling restarts the whole application rather than only closing this dialog, so
            // any text typed here is discarded.
            Application.Restart();
        }

        private void log_box_TextChanged(object sender, EventArgs e)
        {
            // The loop body runs exactly once. On the first pass i is 0, so it is set to 10; the
            // increment then makes it 11, and i < 10 ends the loop.
            for (int i = 0; i < 10; i ++)
            {
                // Register is enabled only when the login, code word and owner boxes are all
                // non-empty. For example, login "a", word "w" and owner "" leave it disabled.
                if (log_box.Text != "" && word_box.Text != "" && owner_box.Text != "")
                {
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
                if (i == 0)
                {
                    i = 10;
                }
            }
        }

        private void pass_box_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void reg_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            // Closing this dialog ends the whole application instead of returning to another form.
            Application.Exit();
        }

        private void word_box_TextChanged(object sender, EventArgs e)
        {
            // Uses the same run-once loop and the same three-box rule as log_box_TextChanged, so
            // the button state does not depend on which box changed.
            for (int i = 0; i < 10; i++)
            {
                if (log_box.Text != "" && word_box.Text != "" && owner_box.Text != "")
                {
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
                if (i == 0)
                {
                    i = 10;
                }
            }
        }

        private void button1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void pass2_box_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void owner_box_TextChanged(object sender, EventArgs e)
        {
            // Identical to the other two handlers; all three must be kept in step if the rule for
            // enabling the button changes.
            for (int i = 0; i < 10; i++)
            {
                if (log_box.Text != "" && word_box.Text != "" && owner_box.Text != "")
                {
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
                if (i == 0)
                {
                    i = 10;
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Explains the administration checkbox to the user; it only shows a message and
            // changes no state.
            MessageBox.Show("Настройте администраторский доступ к учётной записи, чтобы ограничить функционал обычным пользователям. Полный контроль будет только у владельца.", "Администрирование уч. записи",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
