/*
 * Adds one named object for the logged-in account by writing it as a text file in the account's
 * Objects folder. Loading the form creates a refresh marker file in the account folder, and the
 * cancel button, the closing handler and the timer all delete it again. The add button validates
 * the four input boxes and checks case-insensitively that no object file with the same name
 * exists. It then writes the object file, appends a line to the account's log.data, shows a
 * marquee bar and lets timer1 close the form. The entered values also go into static fields that
 * stay readable after the form closes, and any exception can trigger a mailed error report.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class add_form : Form
    {
        public static bool check = false;
        /// <summary>
        /// Raw values of the last add attempt, kept static so they outlive the form and can go into
        /// the error report built in button2_Click's catch block.
        /// </summary>
        public static string name = null, count = null, id = null, note = null;
        /// <summary>
        /// Copies of the same four values, assigned on every attempt with a non-empty name,
        /// including attempts that later fail validation; nothing here clears them when the form
        /// closes.
        /// </summary>
        public static string name_public = null, count_public = null, id_public = null, note_public = null;

        public  add_form()
        {
            // If building the controls throws, the form hides itself and shows the error form
            // instead of letting the exception escape the constructor.
            try
            {
                InitializeComponent();
            }
            catch
            {
                this.Hide();
                error e = new error();
                e.Show();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel removes the refresh marker created in add_form_Load before closing;
            // FormClosing then finds it already gone, which its own Exists check allows for.
            if (File.Exists("Accounts\\" + log_form.login + "\\" + "refresh"))
            {
                File.Delete("Accounts\\" + log_form.login + "\\" + "refresh");
            }
            Close();
        }

        /// <summary>
        /// Handles the add button, which is also the form's AcceptButton, so Enter triggers it too;
        /// any exception in the steps below, including file I/O, lands in the catch block.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name is rejected first because the name becomes the object's file name.
                if (Convert.ToString(name_box.Text) != "")
                {
                    name = Convert.ToString(name_box.Text);
                    count = Convert.ToString(count_box.Text);
                    id = Convert.ToString(id_box.Text);
                    note = Convert.ToString(note_box.Text);

                    name_public = name;
                    count_public = count;
                    id_public = id;
                    note_public = note;
                    // name_free is a three-state string: "null" means not yet decided, "true"
                    // means no file with this name exists, and "false" means a duplicate was
                    // found.
                    string name_free = "null";
                    // These lengths are used both in the validation test and to decide which boxes
                    // to clear when it fails.
                    int l = name.Length, l1 = count.Length, l2 = id.Length, l4 = note.Length;
                    // Every field must be at most 49 characters, since a 50-character value fails
                    // the < 50 test, and must contain no quote, |, <, >, ?, *, : or backslash; the
                    // slash is rejected only in the name, which is the one value that becomes part
                    // of a path.
                    if (l < 50 && !name.Contains("\"") && l1 < 50 && !count.Contains("\"") && l2 < 50 && !id.Contains("\"") && l4 < 50 && !note.Contains("\"") && !name.Contains("|") && !count.Contains("|") && !id.Contains("|") && !note.Contains("|") && !name.Contains(">") && !count.Contains(">") && !id.Contains(">") && !note.Contains(">") && !name.Contains("<") && !count.Contains("<") && !id.Contains("<") && !note.Contains("<") && !name.Contains("?") && !count.Contains("?") && !id.Contains("?") && !note.Contains("?") && !name.Contains("*") && !count.Contains("*") && !id.Contains("*") && !note.Contains("*") && !name.Contains(":") && !count.Contains(":") && !id.Contains(":") && !note.Contains(":") && !name.Contains(@"\") && !count.Contains(@"\") && !id.Contains(@"\") && !note.Contains(@"\") && !name.Contains("/"))
                    {
                        // Directory.GetFiles throws if the Objects folder does not exist yet, and
                        // that sends control to the catch block.
                        string[] files = Directory.GetFiles("Accounts\\" + log_form.public_login + "\\" + "Objects"); int kol = files.Length;
                        // With no files the name is free at once and the loop below is skipped.
                        if (kol == 0)
                        {
                            name_free = "true";
                        }
                        // The loop stops as soon as one file matches; otherwise each non-matching
                        // file sets "true", so "true" after the last file means no match. Example:
                        // files a.data and B.data with name "b": the first sets "true", the second
                        // matches "b.data" case-insensitively and sets "false", and the loop ends.
                        if (name_free == "null")
                            for (int i = 0; i < kol && name_free != "false"; i++)
                            {

                                if (Path.GetFileName(files[i]).ToLower() == (name + ".data").ToLower())
                                {
                                    name_free = "false";
                                }
                                else
                                {
                                    name_free = "true";
                                }
                            }
                        if (name_free == "true")
                        {
                            // Reset so that the duplicate branch below is not entered after a
                            // successful write.
                            name_free = "null";
                            // Creates the Objects folder if it is missing and does nothing when it
                            // already exists.
                            Directory.CreateDirectory("Accounts\\" + log_form.public_login + "\\Objects");
                            // Append mode on a free name creates the file. The layout is the name,
                            // then count, id and note ("-" for any empty box), the creation
                            // timestamp, and the four caption texts, the last written without a
                            // trailing newline.
                            FileStream fs = new FileStream("Accounts\\" + log_form.public_login + "\\" + "Objects\\" + name_box.Text + ".data", FileMode.Append);
                            StreamWriter f = new StreamWriter(fs);
                            f.WriteLine(name);
                            if (count_box.Text == "")
                                f.WriteLine("-");
                            else
                                f.WriteLine(count);
                            if (id_box.Text == "")
                                f.WriteLine("-");
                            else
                                f.WriteLine(id);
                            if (note_box.Text == "")
                                f.WriteLine("-");
                            else
                                f.WriteLine(note);
                            f.WriteLine(DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                            f.WriteLine(textBox1.Text);
                            f.WriteLine(textBox2.Text);
                            f.WriteLine(textBox3.Text);
                            f.Write(textBox4.Text);
                            f.Close();


                            // Appends one line per created object to the account's log.data with
                            // the path and the four raw values; empty values stay empty here,
                            // unlike the "-" placeholders in the object file.
                            FileStream fa = new FileStream("Accounts\\" + log_form.public_login + "\\" + "log.data", FileMode.Append);
                            StreamWriter o = new StreamWriter(fa);

                            o.WriteLine(
                                "Создан объект [Accounts\\" + log_form.public_login + "\\" + "Objects\\" + name_box.Text + ".data] С содержимым: [" +
                                name + ", " +
                                count + ", " +
                                id + ", " +
                                note + "] " +
                                DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                            o.Close();
                            // Rather than closing at once, shows an indeterminate progress bar and
                            // disables both buttons so the add cannot be repeated; timer1, with
                            // its 2000 ms interval, closes the form on its first tick.
                            progressBar1.Visible = true;
                            progressBar1.Style = ProgressBarStyle.Marquee;
                            progressBar1.MarqueeAnimationSpeed = 30;
                            button2.Enabled = false;
                            button1.Enabled = false;
                            timer1.Enabled = true;
                        }
                        if (name_free == "false")
                        {
                            name_free = "null";
                            MessageBox.Show("Объект с таким названием уже существует!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Длина каждого из пунктов не должна превышать 50 символов! Кроме того введенные данные не должны содержать кавычки и(или) следующие символы: |, ?, >, <, *, :, \\", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Only boxes whose text is too long are cleared; a box rejected for a
                        // forbidden character keeps its text so the user can edit it.
                        if (!(l < 50))
                            name_box.Text = "";
                        if (!(l1 < 50))
                            count_box.Text = "";
                        if (!(l2 < 50))
                            id_box.Text = "";
                        if (!(l4 < 50))
                            note_box.Text = "";
                    }
                }
                else
                {
                    MessageBox.Show("Необходимо ввести наименование (первый пункт)!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                // This catch covers every failure above, from listing the directory to writing the
                // files; a report is sent only when home_form.checks holds the string "true".
                MessageBox.Show("Не удалось создать объект! Отчёт об ошибке будет отправлен разработчику, если в настройках активирована опция 'отправка статистики'", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (home_form.checks == "true")
                {
                    try
                    {
                        #region Send e-mail
                        // Builds a report mail with the current field values, sent over SMTP with
                        // TLS on port 2525 using the password held in home_form.mail_password.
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
                        mail.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел краш при добавлении объекта в БД * Переменные: name: " + name + " count: " + count + " id: " + id + " note: " + note;
                        mail.IsBodyHtml = true;
                        // Attaches the account's login data file when it exists; if it is missing
                        // or attaching throws, the body is replaced by a variant that says so.
                        try
                        {
                            if (File.Exists("Accounts\\" + log_form.login + "\\" + log_form.login + ".data"))
                            {
                                System.Net.Mail.Attachment attachment;
                                attachment = new System.Net.Mail.Attachment("Accounts\\" + log_form.login + "\\" + log_form.login + ".data");
                                mail.Attachments.Add(attachment);
                            }
                            else
                            {
                                mail.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл логина отсутствует, поскольку не удалось получить к нему доступ * Переменные: name: " + name + " count: " + count + " id: " + id + " note: " + note;
                            }
                        }
                        catch
                        {
                            mail.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл логина отсутствует, поскольку не удалось получить к нему доступ * Переменные: name: " + name + " count: " + count + " id: " + id + " note: " + note;
                        }
                        // Does the same for account_setting.data; a replacement body written here
                        // overwrites any note left by the previous block.
                        try
                        {
                            if (File.Exists("Accounts\\" + log_form.login + "\\" + "account_setting.data"))
                            {
                                System.Net.Mail.Attachment attachment_one;
                                attachment_one = new System.Net.Mail.Attachment("Accounts\\" + log_form.login + "\\" + "account_setting.data");
                                mail.Attachments.Add(attachment_one);
                            }
                            else
                            {
                                mail.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл account_setting.data отсутствует, поскольку не удалось получить к нему доступ * Переменные: name: " + name + " count: " + count + " id: " + id + " note: " + note;
                            }
                        }
                        catch
                        {
                            mail.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл account_setting.data отсутствует, поскольку не удалось получить к нему доступ * Переменные: name: " + name + " count: " + count + " id: " + id + " note: " + note;
                        }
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

        /// <summary>
        /// Wired to name_box.TextChanged in the designer; it has no body.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to count_box.TextChanged in the designer; it has no body.
        /// </summary>
        private void count_box_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every close, including Close() from cancel and from the timer, so the marker is
        /// removed however the form is dismissed.
        /// </summary>
        private void add_form_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (File.Exists("Accounts\\" + log_form.login + "\\" + "refresh"))
            {
                File.Delete("Accounts\\" + log_form.login + "\\" + "refresh");
            }
        }

        private void add_form_Load(object sender, EventArgs e)
        {
            // FileMode.Create truncates any marker left from an earlier session; the other
            // handlers test only whether the file exists, not what it contains.
            FileStream fs = new FileStream("Accounts\\" + log_form.login + "\\" + "refresh", FileMode.Create);
            StreamWriter f = new StreamWriter(fs);
            f.Write("refresh");
            f.Close();
        }

        /// <summary>
        /// Wired to FormClosed in the designer; it has no body.
        /// </summary>
        private void add_form_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires only once, even though closing the form follows.
            timer1.Enabled = false;
            if (File.Exists("Accounts\\" + log_form.login + "\\" + "refresh"))
            {
                File.Delete("Accounts\\" + log_form.login + "\\" + "refresh");
            }
            Close();
        }

    }
}
