/*
 * Edits an existing account stored as a folder of .data files. The edit button handler validates
 * the new login, password and code word, reads the old record from the folder named by
 * editor_form.temp, rewrites it under the new login and renames the folder to Accounts\<login>.
 * Three TextChanged handlers keep the edit button enabled only while a login is entered and both
 * password boxes agree. A file named refresh in the working directory is created on load and after
 * a successful write, and deleted by the back button, the timer and FormClosing. After a
 * successful edit, timer1 reports success and closes the form about two seconds later; failures
 * show an error and can send an e-mail report when home_form.checks is "true".
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication2
{
    public partial class account_editor_form : Form
    {
        /// <summary>
        /// Builds the controls and starts with the edit button disabled; only the TextChanged
        /// handlers below can enable it, so nothing can be submitted until a login has been typed.
        /// </summary>
        public account_editor_form()
        {
            // If InitializeComponent or the button update throws, this form is hidden and an error
            // form is shown instead; the exception itself is discarded.
            try
            {
                InitializeComponent();
                button1.Enabled = false;
            }
            catch { this.Hide(); error e = new error(); e.Show(); }
        }

        /// <summary>
        /// Runs on Close() and on the window's close box, so the refresh file is removed however
        /// this editor is closed.
        /// </summary>
        private void account_editor_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Exists guard matters because the back button and the timer delete the file
            // before calling Close, so it is often already gone when this runs.
            if(File.Exists("refresh"))
            {
                File.Delete("refresh");
            }
        }

        private void account_editor_form_Load(object sender, EventArgs e)
        {
            // FileMode.Create makes a new file or truncates an existing one, so repeated loads
            // leave a single file containing the word refresh; the relative name puts it in the
            // process working directory.
            FileStream fs_r = new FileStream("refresh", FileMode.Create);
            StreamWriter sw_r = new StreamWriter(fs_r);
            sw_r.Write("refresh");
            // Closing the writer also closes fs_r, releasing the handle so the delete calls
            // elsewhere in this form can remove the file.
            sw_r.Close();
        }

        /// <summary>
        /// Back button: nothing is saved; the refresh file is removed first, so the FormClosing
        /// handler then finds nothing to delete.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (File.Exists("refresh"))
            { 
                File.Delete("refresh"); 
            }
            Close(); //закрытие окна редактирования аккаунта
        }

        /// <summary>
        /// Checks run in a fixed order (login non-empty, login not taken by another account, login
        /// characters and length, then password, password match and code word), and only the first
        /// failing check shows a warning. On success the record file is rewritten and the folder
        /// renamed, and the success message is deferred to timer1_Tick. An empty password is
        /// accepted and handled by a separate branch further down.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) //кнопка редактирования
        {
            string login = null;
            string password = null;
            if (log_box.Text != null && pass_box.Text != null)
            {
                // Convert.ToString on a string returns it unchanged, so login and password are the
                // raw box contents, including any spaces.
                login = Convert.ToString(log_box.Text);
                password = Convert.ToString(pass_box.Text);
                // The code word is read once here; wl is its length and is compared against 50 in
                // both password branches.
                var word = word_box.Text;
                int wl = word.Length;
                // Lengths are tested with < 50, so login, password and code word may each have at
                // most 49 characters; a login of 50 letters is rejected with the character
                // warning.
                int llogin = login.Length;
                int lpassword = password.Length;
                // An empty login skips all other checks and falls through to the 'login not
                // entered' warning at the end of the method.
                if (login != "")
                {
                    //ввод данных и проверка корректности ввода
                    if (login != account_edit_accept_form.public_login && File.Exists("Accounts\\" + login + "\\" + login + ".data"))
                    {
                        // Shown when the new login differs from
                        // account_edit_accept_form.public_login and Accounts\<login>\<login>.data
                        // already exists. Keeping the current name (public_login "anna", new login
                        // "anna") skips this test, so an unchanged login does not collide with its
                        // own folder.
                        MessageBox.Show("Пользователь с таким логином уже зарегистрирован!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else { if (llogin < 50 &&
                         login.Contains("\"") == false &&
                         login.Contains("\\") == false &&
                         login.Contains("%") == false &&
                         login.Contains("[") == false &&
                         login.Contains("]") == false &&
                         login.Contains("{") == false &&
                         login.Contains("}") == false &&
                         login.Contains("'") == false &&
                         login.Contains(".") == false &&
                         login.Contains(",") == false &&
                         login.Contains(">") == false &&
                         login.Contains("<") == false &&
                         login.Contains("?") == false &&
                         login.Contains("№") == false &&
                         login.Contains(";") == false &&
                         login.Contains(":") == false &&
                         login.Contains("!") == false &&
                         login.Contains("#") == false &&
                         login.Contains("$") == false &&
                         login.Contains("^") == false &&
                         login.Contains("&") == false &&
                         login.Contains("*") == false &&
                         login.Contains("(") == false &&
                         login.Contains(")") == false &&
                         login.Contains("+") == false &&
                         login.Contains("=") == false &&
                         login.Contains("|") == false &&
                         login.Contains("/") == false &&
                         login != "log")
                        {
                            // Reached only when the login is under 50 characters, contains none of
                            // the listed punctuation and is not the literal name log; log.data is
                            // also one of the names skipped when locating the record file below.
                            // Characters not in the list, such as spaces, '@', '-' and '_', pass.
                            if (password != "")
                            {
                                // A non-empty password gets the same 49-character limit and the
                                // same character blacklist as the login. If it fails here, the
                                // empty-password branch further down is not entered either,
                                // because password is non-empty.
                                if (lpassword < 50 &&
                         password.Contains("\"") == false &&
                         password.Contains("\\") == false &&
                         password.Contains("%") == false &&
                         password.Contains("[") == false &&
                         password.Contains("]") == false &&
                         password.Contains("{") == false &&
                         password.Contains("}") == false &&
                         password.Contains("'") == false &&
                         password.Contains(".") == false &&
                         password.Contains(",") == false &&
                         password.Contains(">") == false &&
                         password.Contains("<") == false &&
                         password.Contains("?") == false &&
                         password.Contains("№") == false &&
                         password.Contains(";") == false &&
                         password.Contains(":") == false &&
                         password.Contains("!") == false &&
                         password.Contains("#") == false &&
                         password.Contains("$") == false &&
                         password.Contains("^") == false &&
                         password.Contains("&") == false &&
                         password.Contains("*") == false &&
                         password.Contains("(") == false &&
                         password.Contains(")") == false &&
                         password.Contains("+") == false &&
                         password.Contains("=") == false &&
                         password.Contains("|") == false &&
                         password.Contains("/") == false)
                                { if (word_box.Text != "")
                                    {
                                        // Order in this branch: code word present, then the two
                                        // password boxes match, then the code word characters. The
                                        // empty-password branch tests the match first.
                                        if (pass_box.Text == pass2_box.Text)
                                        {
                                            // The code word gets the same blacklist and < 50
                                            // limit; its emptiness was already rejected above.
                                            if (wl < 50 &&
                         word.Contains("\"") == false &&
                         word.Contains("\\") == false &&
                         word.Contains("%") == false &&
                         word.Contains("[") == false &&
                         word.Contains("]") == false &&
                         word.Contains("{") == false &&
                         word.Contains("}") == false &&
                         word.Contains("'") == false &&
                         word.Contains(".") == false &&
                         word.Contains(",") == false &&
                         word.Contains(">") == false &&
                         word.Contains("<") == false &&
                         word.Contains("?") == false &&
                         word.Contains("№") == false &&
                         word.Contains(";") == false &&
                         word.Contains(":") == false &&
                         word.Contains("!") == false &&
                         word.Contains("#") == false &&
                         word.Contains("$") == false &&
                         word.Contains("^") == false &&
                         word.Contains("&") == false &&
                         word.Contains("*") == false &&
                         word.Contains("(") == false &&
                         word.Contains(")") == false &&
                         word.Contains("+") == false &&
                         word.Contains("=") == false &&
                         word.Contains("|") == false &&
                         word.Contains("/") == false)
                                            {
                        // Every filesystem step below runs inside this try, so an exception at any
                        // point jumps to the catch; steps that had already run (for example
                        // deleting the old record) stay done.
                        try
                        {
                            //получаем файлы по пути из файла temp и удаляем path.data
                            string[] dir_f = Directory.GetFiles(editor_form.temp);
                            // path receives the name of the account's record: each *.data file in
                            // the folder except account_setting.data, backup_attributes.data and
                            // log.data is appended, so a folder holding one such file yields just
                            // that name, e.g. anna.data.
                            string path = "";
                            for (int dir = 0; dir < dir_f.Length; dir++)
                            {
                                // GetExtension includes the leading dot, and != compares
                                // ordinally, so a file named ANNA.DATA would not match ".data".
                                if (Path.GetFileName(dir_f[dir]) != "account_setting.data" &&
                        Path.GetFileName(dir_f[dir]) != "backup_attributes.data" &&
                        Path.GetFileName(dir_f[dir]) != "log.data" &&
                                                    Path.GetExtension(dir_f[dir]) == ".data")
                                {
                                    path += Path.GetFileName(dir_f[dir]);
                                }
                            }
                            // The presence of account_setting.data selects the four-line record
                            // layout (password, code word, owner, extra line); without it the
                            // record has three lines. The two branches otherwise perform the same
                            // steps.
                            if (File.Exists(editor_form.temp + "\\account_setting.data"))
                            {
                                // Opens the old record at temp\<path>; if no record file was
                                // found, path is empty, the open fails and control goes to the
                                // catch before anything is changed.
                                FileStream fs = new FileStream(editor_form.temp + "\\" + path, FileMode.Open);
                                //читаем атрибуты
                                StreamReader sr = new StreamReader(fs);
                                // dop is initialised to "" but immediately overwritten by the
                                // fourth ReadLine.
                                string old_pass, old_word, owner, dop = "";
                                // The old password and code word are read only to advance the
                                // reader to the owner line; their values are replaced by the new
                                // ones below.
                                old_pass = sr.ReadLine();
                                old_word = sr.ReadLine();
                                // owner and dop are carried over unchanged; ReadLine returns null
                                // past the end of the file, and writing null produces an empty
                                // line or nothing.
                                owner = sr.ReadLine();
                                dop = sr.ReadLine();
                                // Closing the reader also closes fs, which must happen before the
                                // file can be deleted on the next step.
                                sr.Close();

                                // The old record is deleted first because the new file name
                                // depends on the new login; when the login is unchanged, the same
                                // name is simply recreated.
                                File.Delete(editor_form.temp + "\\" + path);

                                // FileMode.Create creates temp\<login>.data, or truncates it if it
                                // exists.
                                FileStream fs2 = new FileStream(editor_form.temp + "\\" + login + ".data", FileMode.Create);

                                //записываем атрибуты
                                StreamWriter sw = new StreamWriter(fs2);
                                // New record order is password, code word, owner, then dop,
                                // matching the layout that was read.
                                sw.WriteLine(password);
                                sw.WriteLine(word);
                                sw.WriteLine(owner);
                                // dop is written without a trailing newline, so the file ends
                                // right after the extra line.
                                sw.Write(dop);
                                // Closing flushes and releases the new record before the folder is
                                // moved; the move is skipped when temp already equals
                                // Accounts\<login>, and Directory.Move throws if the target folder
                                // exists.
                                sw.Close();

                                //переносим папку с аккаунтом под новый логин вместе с новыми данными
                                if (editor_form.temp != "Accounts\\" + login) Directory.Move(editor_form.temp, "Accounts\\" + login);
                                // Removes temp.tmp from the working directory; File.Delete does
                                // not throw when that file is absent.
                                File.Delete("temp.tmp");

                                // Rewritten after a successful edit, so the file exists at this
                                // point even if it was removed after Load.
                                FileStream fs_r = new FileStream("refresh", FileMode.Create);
                                StreamWriter sw_r = new StreamWriter(fs_r);
                                sw_r.Write("refresh");
                                sw_r.Close();

                                //скрывам/отображаем ненужное/необходимое
                                progressBar1.Visible = true;
                                // Marquee style animates continuously without a value; here it
                                // serves as a wait indicator until timer1 fires.
                                progressBar1.Style = ProgressBarStyle.Marquee;
                                progressBar1.MarqueeAnimationSpeed = 30;
                                // Both buttons are disabled so the edit cannot run twice and Back
                                // cannot close the form before the timer reports success.
                                button1.Enabled = false;
                                button2.Enabled = false;
                                // timer1 has a 2000 ms interval, so timer1_Tick shows the success
                                // message and closes the form about two seconds after this point.
                                timer1.Enabled = true;
                            }
                            else
                            {
                                // Three-line layout: the same steps as the branch above, without
                                // the extra dop line.
                                FileStream fs = new FileStream(editor_form.temp + "\\" + path, FileMode.Open);
                                //читаем атрибуты
                                StreamReader sr = new StreamReader(fs);
                                // Only owner is kept; the first two lines are read just to skip
                                // them.
                                string old_pass, old_word, owner;
                                old_pass = sr.ReadLine();
                                old_word = sr.ReadLine();
                                owner = sr.ReadLine();
                                sr.Close();

                                // The old record is removed before the new one is created, for the
                                // same reason as in the four-line layout.
                                File.Delete(editor_form.temp + "\\" + path);
                                FileStream fs2 = new FileStream(editor_form.temp + "\\" + login + ".data", FileMode.Create);

                                //записываем атрибуты
                                StreamWriter sw = new StreamWriter(fs2);
                                sw.WriteLine(password);
                                sw.WriteLine(word);
                                // owner is written last with Write, so the file ends without a
                                // newline, as the four-line variant does after dop.
                                sw.Write(owner);
                                sw.Close();

                                //переносим папку с аккаунтом под новый логин вместе с новыми данными
                                if (editor_form.temp != "Accounts\\" + login) Directory.Move(editor_form.temp, "Accounts\\" + login);
                                // The same conditional folder rename as above: skipped when the
                                // folder already carries the new login.
                                File.Delete("temp.tmp");

                                // Recreates the refresh file after the edit, exactly as in the
                                // four-line branch.
                                FileStream fs_r = new FileStream("refresh", FileMode.Create);
                                StreamWriter sw_r = new StreamWriter(fs_r);
                                sw_r.Write("refresh");
                                sw_r.Close();

                                //скрывам/отображаем ненужное/необходимое
                                progressBar1.Visible = true;
                                progressBar1.Style = ProgressBarStyle.Marquee;
                                progressBar1.MarqueeAnimationSpeed = 30;
                                button1.Enabled = false;
                                button2.Enabled = false;
                                // Starts the two-second delay that ends in timer1_Tick.
                                timer1.Enabled = true;
                            }
                        }
                        //если не удалось редактировать аккаунт - выводим оповещение
                        catch
                        {
                            // The exception details are discarded; only the entered login is
                            // carried into the report below.
                            MessageBox.Show("Не удалось отредактировать объект! Возможно, вы пытались использовать неподдерживаемые символы, например кавычки.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // A report is attempted only when the shared home_form.checks holds
                            // the exact string "true".
                            if(home_form.checks == "true")
                            {
                                try
                                {
                                    var fromAddress = "reports@mailer.example"; //почта от
                                    // SMTP credentials come from home_form.mail_password; sender
                                    // and recipient are the same address.
                                    var password_mail = home_form.mail_password; //пароль от почты
                                    var toAddress = "reports@mailer.example"; //почта, на которую будет отправлено письмо


                                    // Port 2525 with EnableSsl set; UseDefaultCredentials is off,
                                    // so the explicit NetworkCredential below is used.
                                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient("smtp.mail.ru", 2525)
                                    {
                                        DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network,
                                        UseDefaultCredentials = false,
                                        Credentials = new System.Net.NetworkCredential(fromAddress, password_mail),
                                        EnableSsl = true
                                    };

                                    // The subject includes home_form.current_version; the body
                                    // carries a timestamp in dd.MM.yyyy | HH:mm:ss format and the
                                    // login that failed.
                                    var mailMessage = new System.Net.Mail.MailMessage(
                                    fromAddress, //от кого (ваша почта)
                                    toAddress) //кому
                                    {
                                        Subject = "Отчёт об ошибке в KeepInventory " + home_form.current_version, //тема письма
                                        Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел сбой при редактировании учётной записи! * Переменные: login: " + login, //текст сообщения
                                        IsBodyHtml = true //формат письма (true - html, false - обычный текст)
                                    };

                                    // Send blocks the UI thread until the server answers or fails;
                                    // any failure is swallowed by the empty catch, so the user
                                    // sees only the earlier error box.
                                    smtp.Send(mailMessage);
                                }
                                catch { } //отчёт не отправлен (например, нет сети) - работа продолжается
                            }
                        }
                    }
                                            else { MessageBox.Show("Кодовое слово может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина кодового слова не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                                        }
                                        else { MessageBox.Show("Пароли не совпадают!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                                    }
                                    else { MessageBox.Show("Кодовое слово не введено!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                                }
                                else { MessageBox.Show("Пароль пользователя может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина логина и пароля не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                            }
                             // Empty-password path: the password blacklist is skipped, but
                             // pass2_box must also be empty to pass the match check, and the
                             // record is then written with a blank first line.
                             if (password == "")
                             {
                                // Here the password match is tested before the code word, the
                                // reverse of the non-empty branch.
                                if (pass_box.Text == pass2_box.Text)
                                {
                                   // The code word must still be non-empty and pass the same
                                   // blacklist and length limit as in the other branch.
                                   if (word_box.Text != "")
                                    {
                                        if (wl < 50 &&
                         word.Contains("\"") == false &&
                         word.Contains("\\") == false &&
                         word.Contains("%") == false &&
                         word.Contains("[") == false &&
                         word.Contains("]") == false &&
                         word.Contains("{") == false &&
                         word.Contains("}") == false &&
                         word.Contains("'") == false &&
                         word.Contains(".") == false &&
                         word.Contains(",") == false &&
                         word.Contains(">") == false &&
                         word.Contains("<") == false &&
                         word.Contains("?") == false &&
                         word.Contains("№") == false &&
                         word.Contains(";") == false &&
                         word.Contains(":") == false &&
                         word.Contains("!") == false &&
                         word.Contains("#") == false &&
                         word.Contains("$") == false &&
                         word.Contains("^") == false &&
                         word.Contains("&") == false &&
                         word.Contains("*") == false &&
                         word.Contains("(") == false &&
                         word.Contains(")") == false &&
                         word.Contains("+") == false &&
                         word.Contains("=") == false &&
                         word.Contains("|") == false &&
                         word.Contains("/") == false)
                                        {
                                            // Repeats the record rewrite and folder move of the
                                            // non-empty password branch; a change to the record
                                            // format has to be made in all four copies (two
                                            // layouts in each of two password branches).
                                            try
                                            {
                                                //получаем файлы по пути из файла temp и удаляем path.data
                                                string[] dir_f = Directory.GetFiles(editor_form.temp);
                                                // Same scan for the record file name as above,
                                                // skipping the three reserved .data names.
                                                string path = "";
                                                for (int dir = 0; dir < dir_f.Length; dir++)
                                                {
                                                    if (Path.GetFileName(dir_f[dir]) != "account_setting.data" &&
                    Path.GetFileName(dir_f[dir]) != "backup_attributes.data" &&
                    Path.GetFileName(dir_f[dir]) != "log.data" &&
                                                    Path.GetExtension(dir_f[dir]) == ".data")
                                                    {
                                                        path += Path.GetFileName(dir_f[dir]);
                                                    }
                                                }
                                                // The same layout switch on account_setting.data as
                                                // above.
                                                if (File.Exists(editor_form.temp + "\\account_setting.data"))
                                                {
                                                    FileStream fs = new FileStream(editor_form.temp + "\\" + path, FileMode.Open);
                                                    //читаем атрибуты
                                                    StreamReader sr = new StreamReader(fs);
                                                    string old_pass, old_word, owner, dop = "";
                                                    // Old password and code word are skipped again; only
                                                    // owner and dop survive.
                                                    old_pass = sr.ReadLine();
                                                    old_word = sr.ReadLine();
                                                    owner = sr.ReadLine();
                                                    dop = sr.ReadLine();
                                                    sr.Close();

                                                    // The old record is deleted before the new name is
                                                    // created, so an unchanged login recreates the same
                                                    // file.
                                                    File.Delete(editor_form.temp + "\\" + path);

                                                    FileStream fs2 = new FileStream(editor_form.temp + "\\" + login + ".data", FileMode.Create);

                                                    //записываем атрибуты
                                                    StreamWriter sw = new StreamWriter(fs2);
                                                    // password is empty here, so WriteLine writes only a
                                                    // line break and the record's first line is blank.
                                                    sw.WriteLine(password);
                                                    sw.WriteLine(word);
                                                    sw.WriteLine(owner);
                                                    sw.Write(dop);
                                                    // Must close before the folder move so the handle on
                                                    // the new record is released.
                                                    sw.Close();

                                                    //переносим папку с аккаунтом под новый логин вместе с новыми данными
                                                    if (editor_form.temp != "Accounts\\" + login) Directory.Move(editor_form.temp, "Accounts\\" + login);
                                                    // Same cleanup of temp.tmp in the working directory
                                                    // as in the other branch.
                                                    File.Delete("temp.tmp");

                                                    // Recreates the refresh file after a successful
                                                    // edit.
                                                    FileStream fs_r = new FileStream("refresh", FileMode.Create);
                                                    StreamWriter sw_r = new StreamWriter(fs_r);
                                                    sw_r.Write("refresh");
                                                    sw_r.Close();

                                                    //скрывам/отображаем ненужное/необходимое
                                                    progressBar1.Visible = true;
                                                    progressBar1.Style = ProgressBarStyle.Marquee;
                                                    progressBar1.MarqueeAnimationSpeed = 30;
                                                    button1.Enabled = false;
                                                    button2.Enabled = false;
                                                    // Hands off to timer1_Tick after its 2000 ms
                                                    // interval.
                                                    timer1.Enabled = true;
                                                }
                                                else
                                                {
                                                    // Three-line layout for the empty password: password
                                                    // line blank, then code word and owner.
                                                    FileStream fs = new FileStream(editor_form.temp + "\\" + path, FileMode.Open);
                                                    //читаем атрибуты
                                                    StreamReader sr = new StreamReader(fs);
                                                    string old_pass, old_word, owner;
                                                    old_pass = sr.ReadLine();
                                                    old_word = sr.ReadLine();
                                                    owner = sr.ReadLine();
                                                    sr.Close();

                                                    // The old record is removed before its replacement
                                                    // is written.
                                                    File.Delete(editor_form.temp + "\\" + path);
                                                    FileStream fs2 = new FileStream(editor_form.temp + "\\" + login + ".data", FileMode.Create);

                                                    //записываем атрибуты
                                                    StreamWriter sw = new StreamWriter(fs2);
                                                    sw.WriteLine(password);
                                                    sw.WriteLine(word);
                                                    // No trailing newline after owner, as in the
                                                    // non-empty branch.
                                                    sw.Write(owner);
                                                    sw.Close();

                                                    //переносим папку с аккаунтом под новый логин вместе с новыми данными
                                                    if (editor_form.temp != "Accounts\\" + login) Directory.Move(editor_form.temp, "Accounts\\" + login);
                                                    // Removes temp.tmp, which does not throw if the file
                                                    // is already gone.
                                                    File.Delete("temp.tmp");

                                                    // Same refresh file rewrite as the other three
                                                    // copies.
                                                    FileStream fs_r = new FileStream("refresh", FileMode.Create);
                                                    StreamWriter sw_r = new StreamWriter(fs_r);
                                                    sw_r.Write("refresh");
                                                    sw_r.Close();

                                                    //скрывам/отображаем ненужное/необходимое
                                                    progressBar1.Visible = true;
                                                    progressBar1.Style = ProgressBarStyle.Marquee;
                                                    progressBar1.MarqueeAnimationSpeed = 30;
                                                    button1.Enabled = false;
                                                    button2.Enabled = false;
                                                    // Buttons stay disabled until the form closes in
                                                    // timer1_Tick.
                                                    timer1.Enabled = true;
                                                }
                                            }
                                            //если не удалось редактировать аккаунт - выводим оповещение
                                            catch
                                            {
                                                // Same error message and reporting as the non-empty
                                                // password branch.
                                                MessageBox.Show("Не удалось отредактировать объект! Возможно, вы пытались использовать неподдерживаемые символы, например кавычки.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                // Here the if applies directly to the try statement;
                                                // the report is skipped entirely unless
                                                // home_form.checks is "true".
                                                if (home_form.checks == "true") try
                                                {
                                                    var fromAddress = "reports@mailer.example"; //почта от
                                                    var password_mail = home_form.mail_password; //пароль от почты
                                                    var toAddress = "reports@mailer.example"; //почта, на которую будет отправлено письмо


                                                    // Same SMTP settings as the other report: port 2525,
                                                    // SSL on, explicit credentials.
                                                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient("smtp.mail.ru", 2525)
                                                    {
                                                        DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network,
                                                        UseDefaultCredentials = false,
                                                        Credentials = new System.Net.NetworkCredential(fromAddress, password_mail),
                                                        EnableSsl = true
                                                    };

                                                    // The message carries the version, a timestamp and
                                                    // the login, just like the other copy.
                                                    var mailMessage = new System.Net.Mail.MailMessage(
                                                    fromAddress, //от кого (ваша почта)
                                                    toAddress) //кому
                                                    {
                                                        Subject = "Отчёт об ошибке в KeepInventory " + home_form.current_version, //тема письма
                                                        Body = "Отчёт сформирован " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss") + " * Произошел сбой при редактировании учётной записи! * Переменные: login: " + login, //текст сообщения
                                                        IsBodyHtml = true //формат письма (true - html, false - обычный текст)
                                                    };

                                                    // A failed send is ignored by the empty catch below.
                                                    smtp.Send(mailMessage);
                                                }
                                                catch { } //отчёт не отправлен (например, нет сети) - работа продолжается
                                            }
                                        }
                                        else { MessageBox.Show("Кодовое слово может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина кодового слова не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                                    }
                                    else { MessageBox.Show("Кодовое слово не введено!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); ; }
                                }
                                else { MessageBox.Show("Пароли не совпадают!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                             }
                        }
                        else { MessageBox.Show("Логин пользователя может содержать только буквы английского алфавита и(или) следующие символы: @, -, _. Кроме того, длина логина и пароля не должна превышать 50 символов.", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                    }
                }
                else { MessageBox.Show("Логин не введен!", "Предупреждение!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
        }

        /// <summary>
        /// Enables the edit button only when the login box is non-empty and both password boxes
        /// hold identical text; the code word plays no part here.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e) //блокиратор клавиши
        {
            // The loop body runs exactly once: on the first pass i becomes 10, the increment makes
            // it 11 and i < 10 ends the loop.
            for (int i = 0; i < 10; i++) //проверка и блокировка кнопки редактировать
            {
                // Two empty password boxes count as matching, so a login alone enables the button.
                if (log_box.Text != "" && pass_box.Text == pass2_box.Text)
                { button1.Enabled = true; }
                else { button1.Enabled = false; }
                // This jump is what limits the loop to a single pass.
                if (i == 0) { i = 10; }
            }
        }

        /// <summary>
        /// Empty handler: editing the code word does not re-evaluate button1, so an empty code word
        /// is caught only inside button1_Click.
        /// </summary>
        private void word_box_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same check as textBox1_TextChanged, so typing in the first password box updates the
        /// button immediately.
        /// </summary>
        private void pass_box_TextChanged(object sender, EventArgs e) //блокиратор клавиши
        {
            // Like the login handler, this loop body runs once.
            for (int i = 0; i < 10; i++) //проверка и блокировка кнопки редактировать
            {
                if (log_box.Text != "" && pass_box.Text == pass2_box.Text)
                { button1.Enabled = true; }
                else { button1.Enabled = false; }
                if (i == 0) { i = 10; }
            }
        }

        /// <summary>
        /// Third copy of the same check; all three must stay identical, or the button state would
        /// depend on which box was edited last.
        /// </summary>
        private void pass2_box_TextChanged(object sender, EventArgs e) //блокиратор клавиши
        {
            for (int i = 0; i < 10; i++) //проверка и блокировка кнопки редактировать
            {
                if (log_box.Text != "" && pass_box.Text == pass2_box.Text)
                { button1.Enabled = true; }
                else { button1.Enabled = false; }
                if (i == 0) { i = 10; }
            }
        }

        /// <summary>
        /// Fires after a successful edit; the timer disables itself first, because the modal
        /// message box runs a message loop that could otherwise deliver further ticks and repeat
        /// this code.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // MessageBox blocks until the user confirms, so the form stays open with both buttons
            // disabled until then.
            MessageBox.Show("Аккаунт успешно отредактирован!", "Успешно!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Close raises FormClosing, which already deletes the refresh file.
            Close(); //закрытие окна редактирования аккаунта
            // Because FormClosing ran during Close, this check normally finds no file left to
            // delete.
            if (File.Exists("refresh"))
            {
                File.Delete("refresh");
            }
        }
    }
}
