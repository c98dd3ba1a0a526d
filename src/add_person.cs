/*
 * Takes an object's name, id, count and note from four input boxes, checks them, and saves them as
 * a new .data file in the current account's Person\Objects folder, then appends a line to the
 * account log. On load the form creates a "refresh" marker file in the account folder; cancel, the
 * close timer and FormClosing remove it, so it exists only while the form is open. After a
 * successful save a marquee bar runs, both buttons are disabled, and timer1 closes the form two
 * seconds later. The entered values are also kept in static fields that outlive the form instance.
 * If saving throws, an error box appears and, when home_form.checks is "true", a report with the
 * entered values and two account files is mailed.
 */
using System;
using System.Linq;
using System.Windows.Forms; 
using System.IO;  
using System.Net;
using System.Net.Mail;

namespace WindowsFormsApplication2                      
{
    public partial class add_person : Form                   
    {
        public static bool check = false;
        public static string name = null;                   // Введённые данные для их последующей записи
        public static string count = null;
        public static string id = null;
        public static string note = null;
        /// <summary>
        /// The *_public copies are set together with the plain fields, before the length and
        /// character checks, so they hold the last submitted values even when saving is then
        /// refused or fails.
        /// </summary>
        public static string name_public;
        public static string count_public;
        public static string id_public;
        public static string note_public;

        /// <summary>
        /// If InitializeComponent throws, the exception does not leave the constructor: the form
        /// hides itself and shows the error form instead, and the caller still gets an instance.
        /// </summary>
        public add_person()
        {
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

        /// <summary>
        /// Runs for every way of closing, including the Close calls in button1_Click and
        /// timer1_Tick, which delete the marker first; the File.Exists test skips the delete when
        /// the marker is already gone.
        /// </summary>
        private void add_person_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (File.Exists("Accounts\\" + log_form.login + "\\refresh")) File.Delete("Accounts\\" + log_form.login + "\\refresh");
        }

        private void name_box_TextChanged(object sender, EventArgs e)
        {     

        }

        private void id_box_TextChanged(object sender, EventArgs e)
        {

        }

        private void count_box_TextChanged(object sender, EventArgs e)
        {

        }

        private void note_box_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancel removes the marker before closing; the later FormClosing handler then finds
        /// nothing to delete.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (File.Exists("Accounts\\" + log_form.login + "\\refresh")) File.Delete("Accounts\\" + log_form.login + "\\refresh");
            this.Close();
        }

        public void Delay()
        {
        }
        /// <summary>
        /// Flow: require a name, check length and characters of all four fields, refuse a name
        /// already used by a file, then write the object file and the log line and start the close
        /// timer. Any exception lands in the catch below.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is required; an empty id, note or count is allowed and is written
                // to the object file as "-".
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
                    // name_free is a three-state string: "null" before the scan, "true" when the
                    // name may be used, "false" when a matching file exists. Each outcome branch
                    // sets it back to "null".
                    String name_free = "null";

                    // The lengths are kept because the refusal branch below uses them to clear
                    // only the boxes that were too long.
                    int nm = name.Length; // Проверка на длинны пунктов
                    int c = count.Length;
                    int i = id.Length;
                    int n = note.Length;

                    // Every field must be shorter than 50 characters, so 49 passes and 50 is
                    // rejected. None may contain a double quote or any of | > < ? * : \ because
                    // name becomes part of a file path and all four values go into the log line;
                    // name may not contain a forward slash either.
                    if (nm < 50 && name.Contains("\"") == false
                        && c < 50 && count.Contains("\"") == false
                        && i < 50 && id.Contains("\"") == false
                        && n < 50 && note.Contains("\"") == false
                        && name.Contains("|") == false
                        && count.Contains("|") == false
                        && id.Contains("|") == false
                        && note.Contains("|") == false
                        && name.Contains(">") == false
                        && count.Contains(">") == false
                        && id.Contains(">") == false
                        && note.Contains(">") == false
                        && name.Contains("<") == false
                        && count.Contains("<") == false
                        && id.Contains("<") == false
                        && note.Contains("<") == false
                        && name.Contains("?") == false
                        && count.Contains("?") == false
                        && id.Contains("?") == false
                        && note.Contains("?") == false
                        && name.Contains("*") == false
                        && count.Contains("*") == false
                        && id.Contains("*") == false
                        && note.Contains("*") == false
                        && name.Contains(":") == false
                        && count.Contains(":") == false
                        && id.Contains(":") == false
                        && note.Contains(":") == false
                        && name.Contains("\\") == false
                        && count.Contains("\\") == false
                        && id.Contains("\\") == false
                        && note.Contains("\\") == false
                        && name.Contains("/") == false
                        ){
                    // With an empty folder kol is 0, so the name is marked free without scanning.
                    // If the folder is missing, GetFiles throws and the catch branch reports the
                    // failure.
                    string[] person = Directory.GetFiles("Accounts\\" + log_form.public_login + "\\Person\\Objects");
                    int kol = person.Length;
                    if (kol == 0) name_free = "true";


                    // Scan stops at the first file named name + ".data" and leaves name_free "false".
                    // Any other file sets name_free "true", so one mismatch is enough to allow saving
                    // when no match exists. The comparison ignores letter case, as Windows file
                    // names do, so "ivan" is refused when "Ivan" exists.
                    if (name_free == "null") for (int a = 0; a < kol && name_free != "false"; a++)
                        {
                            // Example: name "ivan" and existing file "Ivan.data" both lower-case
                            // to "ivan.data", so name_free becomes "false" and the loop stops.
                            if (Path.GetFileName(person[a]).ToLower() == (name + ".data").ToLower())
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
                            name_free = "null";
                            Directory.CreateDirectory("Accounts\\" + log_form.public_login + "\\Objects");
                            // FileMode.Append creates the file when it is absent, and the scan has
                            // just found no file of this name, so writing starts from an empty
                            // file. The path uses name_box.Text, which equals name at this point.
                            FileStream obj = new FileStream("Accounts\\" + log_form.public_login + "\\Person\\Objects\\" + name_box.Text + ".data", FileMode.Append);
                            StreamWriter obj_write = new StreamWriter(obj);
                            // Line order is name, id, note, count, the timestamp, then the text of
                            // the four caption boxes; code reading these files must follow the
                            // same order.
                            obj_write.WriteLine(name);

                            if (id_box.Text == "")
                            {
                                obj_write.WriteLine("-");
                            }
                            else
                            {
                                obj_write.WriteLine(id);
                            }

                            if (note_box.Text == "")
                            {
                                obj_write.WriteLine("-");
                            }
                            else
                            {
                                obj_write.WriteLine(note);
                            }

                            if (count_box.Text == "")
                            {
                                obj_write.WriteLine("-");
                            }
                            else
                            {
                                obj_write.WriteLine(count);
                            }
                            // Format is day.month.year, a " | " separator, then 24-hour time with
                            // seconds; the log line uses the same format.
                            obj_write.WriteLine(DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                            obj_write.WriteLine(textBox1.Text);
                            obj_write.WriteLine(textBox2.Text);
                            obj_write.WriteLine(textBox3.Text);
                            // Write rather than WriteLine, so the last caption line ends the file
                            // without a trailing newline.
                            obj_write.Write(textBox4.Text);
                            obj_write.Close();

                            // The log lists the values as name, count, id, note, which differs
                            // from the line order in the object file, and keeps empty fields empty
                            // instead of "-".
                            FileStream log = new FileStream("Accounts\\" + log_form.public_login + "\\log.data", FileMode.Append); // Запись в лог
                            StreamWriter log_write = new StreamWriter(log);
                            log_write.WriteLine("Создан объект [" + "Accounts\\" + log_form.public_login + "\\Person\\Objects\\" + name_box.Text + ".data] " + "С содержимым: [" + name + ", " + count + ", " + id + ", " + note + "] " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                            log_write.Close();
                            // Disabling both buttons blocks a second save or a cancel during the
                            // wait; timer1 has a 2000 ms interval, so the form closes about two
                            // seconds after the save.
                            progressBar1.Visible = true;
                            progressBar1.Style = ProgressBarStyle.Marquee;
                            progressBar1.MarqueeAnimationSpeed = 30;
                            button2.Enabled = false;
                            button1.Enabled = false;
                            timer1.Enabled = true;
                        }
                        // The form stays open with its text intact so a different name can be
                        // entered.
                        if (name_free == "false")
                        {
                            name_free = "null";
                            MessageBox.Show("Объект с таким названием уже существует!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // After the warning only boxes of 50 or more characters are cleared. A box
                        // refused for a forbidden character keeps its text: for example a
                        // 60-character name is cleared, while a note containing "?" stays as
                        // typed.
                        MessageBox.Show("Длина каждого из пунктов не должна превышать 50 символов! Кроме того введенные данные не должны содержать кавычки и(или) следующие символы: |, ?, >, <, *, :, \\", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (nm >= 50)
                        {
                            name_box.Text = "";
                        }
                        if (c >= 50)
                        {
                            count_box.Text = "";
                        }
                        if (i >= 50)
                        {
                            id_box.Text = "";
                        }
                        if (n >= 50)
                        {
                            note_box.Text = "";
                        }
                    }

                }
                else
                {
                    // Reached when the name box is empty; nothing is saved and no other box is
                    // checked.
                    MessageBox.Show("Необходимо ввести ФИО (первый пункт)!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                MessageBox.Show("Не удалось создать объект! Отчёт об ошибке будет отправлен разработчику, если в настройках активирована опция 'отправка статистики'", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The report is sent only when home_form.checks holds the string "true". Its body
                // carries the time and the name, count, id and note fields, which were set at the
                // start of the handler.
                if (home_form.checks == "true") try
                    {
                        var fromAddress = "bugreports@reports.example";
                        string fromPassword = home_form.mail_password;
                        const string subject = "Отчёт об ошибке в KeepInventory " + home_form.current_version;
                        var toAddress = "bugreports@reports.example";
                        string body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел краш при добавлении объекта в БД" + " * " + "Переменные: " + "name: " + name + " count: " + count + " id: " + id + " note: " + note;

                        SmtpClient smtp = new SmtpClient
                        {
                            Host = "smtp.mail.ru",
                            Port = 2525,
                            DeliveryMethod = SmtpDeliveryMethod.Network,
                            UseDefaultCredentials = false,
                            Credentials = new NetworkCredential(fromAddress, fromPassword),
                            EnableSsl = true,

                        };


                        MailMessage message = new MailMessage(fromAddress, toAddress);
                        message.Subject = subject;
                        message.Body = body;
                        message.IsBodyHtml = true;
                        // Each attachment is tried in its own try block so a missing or unreadable
                        // file does not stop the report. On failure the body is replaced, not
                        // extended, so if both files fail the second note overwrites the first.
                        try
                        {
                            if (File.Exists("Accounts\\" + log_form.login + "\\" + log_form.login + ".data"))
                            {
                                Attachment attachment = new Attachment("Accounts\\" + log_form.login + "\\" + log_form.login + ".data");
                                message.Attachments.Add(attachment);
                            }
                            else
                            {
                                message.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл логина отсутствует, поскольку не удалось получить к нему доступ" + " * " + "Переменные: " + "name: " + name + " count: " + count + " id: " + id + " note: " + note;

                            }
                        }
                        catch
                        {
                            message.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл логина отсутствует, поскольку не удалось получить к нему доступ" + " * " + "Переменные: " + "name: " + name + " count: " + count + " id: " + id + " note: " + note;

                        }
                        // Same pattern for the account settings file; an attachment added by the
                        // first block stays in place whatever happens here.
                        try
                        {
                            if (File.Exists("Accounts\\" + log_form.login + "\\account_setting.data"))
                            {
                                Attachment attachment = new Attachment("Accounts\\" + log_form.login + "\\account_setting.data");
                                message.Attachments.Add(attachment);
                            }
                            else
                            {
                                message.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл account_setting.data отсутствует, поскольку не удалось получить к нему доступ" + " * " + "Переменные: " + "name: " + name + " count: " + count + " id: " + id + " note: " + note;

                            }
                        }
                        catch
                        {
                            message.Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Файл account_setting.data отсутствует, поскольку не удалось получить к нему доступ" + " * " + "Переменные: " + "name: " + name + " count: " + count + " id: " + id + " note: " + note;

                        }
                        // Sent once, after both attachments have been tried, with whatever
                        // attachments and body survived.
                        smtp.Send(message);
                    }
                    catch
                    {
                        // If building or sending the report throws, the report is dropped and
                        // the form stays open.
                    }


            }



        }

        /// <summary>
        /// FileMode.Create truncates an existing marker, so the file always ends up holding just
        /// the word "refresh" while the form is open.
        /// </summary>
        private void add_person_Load(object sender, EventArgs e)
        {
            FileStream refresh = new FileStream("Accounts\\" + log_form.login + "\\refresh", FileMode.Create); // Создание файла refresh
            StreamWriter refresh_write = new StreamWriter(refresh);
            refresh_write.Write("refresh");
            refresh_write.Close();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The timer is switched off first so it fires only once; the marker is removed before
        /// Close, and FormClosing then finds it gone.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (File.Exists("Accounts\\" + log_form.login + "\\refresh")) File.Delete("Accounts\\" + log_form.login + "\\refresh");
            this.Close();
        }
    }
}
