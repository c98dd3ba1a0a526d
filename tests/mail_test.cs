/*
 * These tests cover outgoing mail, which the server writes as files into MAIL_DIR. A bug report
 * sends two messages, one to support and one thanking the user, and records a "+" and the date in
 * bug_message_counter.data. Repeated clicks send one report. A full daily counter, a short text or
 * an address without "@" is refused before anything is sent. A failed add or account edit mails an
 * error report only when statistics are on and sending succeeds.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class mail_test : FormTest
    {
        const string message = "Кнопка добавления не отвечает";

        static bug_report_form OpenBugReport(string from, string text)
        {
            home_form home = new home_form();
            home.Show();
            Click(home, "button3_Click");
            Click(Open<about_form>(), "button1_Click");
            bug_report_form f = Open<bug_report_form>();
            Set(f, "textBox1", from);
            Set(f, "text_box", text);
            return f;
        }

        [Fact]
        public void bug_report_reaches_support_and_thanks_the_user()
        {
            // SendMessage is called directly and has finished when Mail is read.
            OpenBugReport("user@example.org", message).SendMessage();

            string[] mail = Mail();
            Assert.Equal(2, mail.Length);
            Assert.Contains("RCPT TO: <reports@mail.example>", mail[0]);
            Assert.Contains("Subject: Пользовательский отчёт " + home_form.current_version, mail[0]);
            Assert.Contains("Отчёт от: user@example.org | " + message, mail[0]);
            Assert.Contains("RCPT TO: <user@example.org>", mail[1]);
            Assert.Contains("Спасибо за ваш отчёт!", mail[1]);
            Assert.Equal(new[] { "+", DateTime.Now.ToString("dd.MM.yyyy") }, new[] { File.ReadAllLines("bug_message_counter.data")[0], File.ReadAllLines("bug_message_counter.data")[1].Substring(0, 10) });
        }

        [Fact]
        public void bug_report_is_sent_once_however_often_send_is_clicked()
        {
            bug_report_form f = OpenBugReport("user@example.org", message);
            Button send = (Button)f.Controls.Find("button1", true)[0];

            send.PerformClick();
            send.PerformClick();
            // The loop waits at least 40 rounds (2 s) and at most 300 (15 s). It stops early once
            // the button is enabled again and the notification box has been seen. DoEvents lets
            // the button's work and the box-closing timer run.
            for (int i = 0; i < 300 && (i < 40 || !send.Enabled || !boxes.Contains("Уведомление")); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }

            // Two files mean a single report, its support copy plus the thank-you, despite two
            // clicks.
            Assert.Equal(2, Mail().Length);
            Assert.Equal("+", File.ReadAllLines("bug_message_counter.data")[0]);
        }

        [Theory]
        [InlineData("+++", "user@example.org", message)]
        [InlineData("", "user@example.org", "Не работает")]
        [InlineData("", "user.example.org", message)]
        public void daily_limit_short_message_and_bad_address_are_refused(string sent_today, string from, string text)
        {
            if (sent_today != "")
                File.WriteAllText("bug_message_counter.data", sent_today + "\n" + DateTime.Now.ToString("dd.MM.yyyy | HH:mm:ss"));
            bug_report_form f = OpenBugReport(from, text);

            Click(f, "button1_Click");

            Assert.Equal(new[] { "Предупреждение" }, boxes);
            // The progress bar never appears, showing the refusal came before sending started.
            Assert.False(f.Controls.Find("progressBar1", true)[0].Visible);
            Assert.Empty(Mail());
        }

        // A report that can't be sent (here: the server's certificate is refused) is dropped; the form stays open
        static void ClickWithMail(Form f, string handler, bool send_fails)
        {
            // ServicePointManager is process-wide, so rejecting every certificate makes the send
            // fail. The finally block restores it so that later tests can send.
            if (send_fails)
                ServicePointManager.ServerCertificateValidationCallback = delegate { return false; };
            try { Click(f, handler); }
            finally { ServicePointManager.ServerCertificateValidationCallback = null; }
        }

        [Theory]
        [InlineData("true", 1, false)]
        [InlineData("false", 0, false)]
        [InlineData("true", 0, true)]
        public void failed_add_is_reported_only_with_statistics_on(string checks, int reports, bool send_fails)
        {
            Register("bob", "secret", "word", "owner");
            Click(LogIn("bob", "secret"), "button1_Click");
            // Removing the Objects folder makes saving the record fail.
            Directory.Delete("Accounts\\bob\\Objects");
            home_form.checks = checks;
            add_form f = Open<add_form>();
            Set(f, "name_box", "chair");

            ClickWithMail(f, "button2_Click", send_fails);

            Assert.Contains("Ошибка", boxes);
            // The add window stays open after the failure.
            Assert.Same(f, Open<add_form>());
            string[] mail = Mail();
            Assert.Equal(reports, mail.Length);
            if (reports == 1)
            {
                Assert.Contains("Subject: Отчёт об ошибке в ", mail[0]);
                // The report attaches the account file and includes the entered record name.
                Assert.Matches(@"Attachment: .*bob\.data", mail[0]);
                Assert.Contains("name: chair", mail[0]);
            }
        }

        [Theory]
        [InlineData("", "true", 1, false)]
        [InlineData("", "false", 0, false)]
        [InlineData("fresh", "true", 0, true)]
        public void failed_account_edit_is_reported_only_with_statistics_on(string pass, string checks, int reports, bool send_fails)
        {
            Register("bob", "secret", "word", "owner");
            Click(LogIn("bob", "secret"), "button3_Click");
            Set(Open<account_edit_accept_form>(), "pass_box", "secret");
            Click(Open<account_edit_accept_form>(), "button1_Click");
            // Deleting the account file makes the edit fail.
            File.Delete("Accounts\\bob\\bob.data");
            home_form.checks = checks;
            account_editor_form f = Open<account_editor_form>();
            Set(f, "log_box", "alice");
            Set(f, "pass_box", pass);
            Set(f, "pass2_box", pass);
            Set(f, "word_box", "other");

            ClickWithMail(f, "button1_Click", send_fails);

            Assert.Contains("Ошибка!", boxes);
            Assert.Equal(reports, Mail().Length);
        }
    }
}
