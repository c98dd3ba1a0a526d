/*
 * A window where the user enters a contact email and a problem description and sends them as a
 * report over SMTP, with at most three counted sends per day. button1_Click checks the daily
 * counter and the input, then starts SendMessage on a worker thread, so every control change there
 * goes back through Invoke. SendMessage mails the report to a fixed mailbox, mails a thank-you
 * note to the user, then updates bug_message_counter.data. That file's first line holds one '+'
 * per send and its second line holds the time of the last send. The Back button hides this form
 * and opens about_form, and closing this form exits the application.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication2
{
    public class bug_report_form : Form
    {
        /// <summary>
        /// Multiline box holding the problem description; its length is checked against both the
        /// 20-character minimum and the 200-character limit.
        /// </summary>
        private TextBox text_box;
        private Label label1;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Single-line box holding the sender's email; it is used as the reply-to text in the
        /// report and as the recipient of the thank-you note.
        /// </summary>
        private TextBox textBox1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// label4 and progressBar1 together form the "sending" indicator; both start hidden and are
        /// shown only while a send is running.
        /// </summary>
        private Label label4;
        private ProgressBar progressBar1;
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it and disposes only the base
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public bug_report_form()
        {
            InitializeComponent();
        }

        private void bug_report_form_Load(object sender, EventArgs e)
        {
            // Pressing Enter anywhere in the form triggers the send button.
            AcceptButton = button1;
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 30;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The form is only hidden, not closed, so FormClosing does not fire and the
            // application keeps running with about_form shown.
            Hide();
            about_form af = new about_form();
            af.Show();

        }

        private void bug_report_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono: Application.Exit() fires FormClosing again
            // Closing this window by any other means ends the whole application rather than
            // returning to another form.
            Application.Exit();
        }


        /// <summary>
        /// Runs on the worker thread started by button1_Click. The two mails are sent in order, and
        /// the counter is updated only after both succeed; any exception jumps to the catch, which
        /// hides the indicator, re-enables the button and shows the exception text.
        /// </summary>
        public void SendMessage()
        {
            try
            {
                string from_email = textBox1.Text;
                new System.Net.Mail.MailAddress(from_email); // неверный адрес отклоняется до отправки первого письма
                // Together with the 20-character minimum in button1_Click, accepted messages are
                // 20 to 199 characters long.
                if (text_box.Text.Length < 200)
                {
                    System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient("smtp.mail.ru", 2525);
                    SmtpServer.UseDefaultCredentials = false;
                    SmtpServer.Credentials = new System.Net.NetworkCredential("reports@mail.example", home_form.mail_password);
                    SmtpServer.EnableSsl = true;
                    System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
                    mail.From = new System.Net.Mail.MailAddress("reports@mail.example");
                    mail.To.Add(new System.Net.Mail.MailAddress("reports@mail.example"));
                    mail.SubjectEncoding = System.Text.Encoding.UTF8;
                    mail.BodyEncoding = System.Text.Encoding.UTF8;
                    mail.Subject = "Пользовательский отчёт " + home_form.current_version;
                    // The body joins the sender address, the message text and the current time in
                    // "dd.MM.yyyy | HH:mm:ss" form, separated by " | ".
                    mail.Body = "Отчёт от: "+ from_email + " | "+ text_box.Text + " | " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss");
                    SmtpServer.Send(mail);


                    // A second, independent client sends the confirmation to the address the user
                    // typed. If it fails, the report above has already gone out but the counter is
                    // not bumped.
                    string mail_sender = "reports@mail.example";
                    string mail_pass = home_form.mail_password;
                    string mail_gotten = from_email;
                    System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("smtp.mail.ru", 2525);
                    client.UseDefaultCredentials = false;
                    client.Credentials = new System.Net.NetworkCredential(mail_sender, mail_pass);
                    client.EnableSsl = true;
                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(mail_sender, mail_gotten);
                    message.Subject = "Служба поддержки KeepInventory " + home_form.current_version;
                    message.Body = "Спасибо за ваш отчёт! Мы обязательно исправим проблему, описанную вами! " + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss");
                    message.IsBodyHtml = true;
                    client.Send(message);
                    // Controls belong to the UI thread, so they are changed through Invoke from
                    // this worker thread.
                    label4.Invoke(new Action(() => { label4.Visible = false; }));
                    progressBar1.Invoke(new Action(() => { progressBar1.Visible = false; }));


                    //Добавляем плюсик
                    if (System.IO.File.Exists("bug_message_counter.data"))
                    {
                        string get_plus = null;
                        try
                        {
                            System.IO.FileStream fs = new System.IO.FileStream("bug_message_counter.data", System.IO.FileMode.Open);
                            System.IO.StreamReader sr = new System.IO.StreamReader(fs);
                            // Only the first line is needed, because the date line is rewritten
                            // below.
                            get_plus = sr.ReadLine();
                            sr.Close();
                            if (get_plus != null)
                            {
                                // FileMode.Open overwrites from the start without truncating. This
                                // is safe here because the new content is one '+' longer than the
                                // old first line and the date line keeps the same length, so no
                                // old bytes remain. Example: "++" plus a date becomes "+++" plus
                                // the current time.
                                System.IO.FileStream fs1 = new System.IO.FileStream("bug_message_counter.data", System.IO.FileMode.Open);
                                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs1);
                                sw.WriteLine(get_plus + "+");
                                sw.Write(DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                                sw.Close();
                            }
                            else
                            {
                                // A null first line means the file exists but is empty, so the
                                // count restarts at one.
                                System.IO.FileStream fs1 = new System.IO.FileStream("bug_message_counter.data", System.IO.FileMode.Open);
                                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs1);
                                sw.WriteLine("+");
                                sw.Write(DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                                sw.Close();
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            System.IO.FileStream fs = new System.IO.FileStream("bug_message_counter.data", System.IO.FileMode.Create);
                            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                            sw.WriteLine("+");
                            sw.Write(DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
                            sw.Close();
                        }
                        catch { }
                    }

                    button1.Invoke(new Action(() => { button1.Enabled = true; }));
                    MessageBox.Show("Сообщение успешно отправлено! Спасибо", "Уведомление", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    label4.Invoke(new Action(() => { label4.Visible = false; }));
                    progressBar1.Invoke(new Action(() => { progressBar1.Visible = false; button1.Enabled = true; }));
                    MessageBox.Show("Сообщение не должно превышать 200 символов!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                label4.Invoke(new Action(() => { label4.Visible = false; }));
                progressBar1.Invoke(new Action(() => { progressBar1.Visible = false; button1.Enabled = true; }));
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Validation runs in a fixed order: daily limit, then minimum length, then non-empty
        /// email, then an '@' check. The first failed check shows its warning, and nothing is sent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int counter_plus = 0;
            string get_date = null;
            if (System.IO.File.Exists("bug_message_counter.data"))
            {
                try
                {
                    System.IO.FileStream fs = new System.IO.FileStream("bug_message_counter.data", System.IO.FileMode.Open);
                    System.IO.StreamReader sr = new System.IO.StreamReader(fs);
                    // The send count is the length of the first line. For example, "++" gives 2,
                    // which is still under the limit of 3.
                    counter_plus = sr.ReadLine().Length;
                    get_date = sr.ReadLine();
                    sr.Close();
                    // A stored date from any earlier day deletes the file and resets the count, so
                    // the limit applies per calendar day. If reading throws before the count is
                    // assigned, the count stays 0.
                    if (!get_date.Contains(DateTime.Now.ToString("dd.MM.yyyy")))
                    {
                        System.IO.File.Delete("bug_message_counter.data");
                        counter_plus = 0;
                    }
                }
                catch { }
            }

            // Three sends on the same day block further sends: "+++" gives a count of 3.
            if (counter_plus < 3)
            {
                if (text_box.Text.Length >= 20) 
                {
                    if (textBox1.Text != "")
                    {
                        // This is only a rough check; SendMessage parses the address fully before
                        // sending anything.
                        if (textBox1.Text.Contains("@"))
                        {
                            label4.Visible = true;
                            progressBar1.Visible = true;
                            // Sending runs on its own thread so the form stays responsive and the
                            // marquee keeps moving during the SMTP calls; the button stays disabled
                            // until the send and the counter update are done.
                            button1.Enabled = false;
                            System.Threading.Thread s_thr = new System.Threading.Thread(SendMessage);
                            s_thr.Start();
                        }
                        else
                        {
                            MessageBox.Show("Email указан неверно!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Укажите ваш Email, чтобы мы могли с вами связаться и помочь!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Длина сообщения должна быть не менее 20 символов!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Вы превысили лимит отправки сообщений!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void text_box_TextChanged(object sender, EventArgs e)
        {

        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard designer disposal: components are released only when disposing explicitly, then
        /// the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the fixed-size window. The email box has TabIndex 0, so it gets
        /// focus first, and the sending indicator sits over the lower part of the message box.
        /// </summary>
        private void InitializeComponent()
        {
            text_box = new TextBox();
            label1 = new Label();
            button1 = new Button();
            button2 = new Button();
            textBox1 = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            progressBar1 = new ProgressBar();
            SuspendLayout();
            // 
            // text_box
            // 
            text_box.Location = new System.Drawing.Point(23, 97);
            text_box.Multiline = true;
            text_box.Name = "text_box";
            text_box.ScrollBars = ScrollBars.Horizontal;
            text_box.Size = new System.Drawing.Size(280, 152);
            text_box.TabIndex = 1;
            text_box.TextChanged += new EventHandler(text_box_TextChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(283, 13);
            label1.TabIndex = 1;
            label1.Text = "Опишите свою проблему и нажмите кнопку отправить";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(23, 266);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(112, 25);
            button1.TabIndex = 2;
            button1.Text = "Отправить";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(191, 266);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(112, 25);
            button2.TabIndex = 3;
            button2.Text = "Назад";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(23, 48);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(280, 20);
            textBox1.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(20, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 13);
            label2.TabIndex = 5;
            label2.Text = "Ваш Email";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 81);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 13);
            label3.TabIndex = 6;
            label3.Text = "Сообщение";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(38, 209);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(56, 13);
            label4.TabIndex = 8;
            label4.Text = "Отправка";
            label4.Visible = false;
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(41, 225);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(243, 13);
            progressBar1.TabIndex = 14;
            progressBar1.Visible = false;
            // 
            // bug_report_form
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(325, 303);
            Controls.Add(progressBar1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textBox1);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(label1);
            Controls.Add(text_box);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            Name = "bug_report_form";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Сообщить об ошибке";
            FormClosing += new FormClosingEventHandler(bug_report_form_FormClosing);
            Load += new EventHandler(bug_report_form_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
