/*
 * This is the base class for the form tests. Each test runs in a fresh temporary working folder,
 * so the forms' relative Accounts paths land there, and statistics start switched off. A 50 ms
 * timer closes message boxes as they appear and records their captions in boxes. Set finds a
 * control by name, Click invokes a private handler by reflection, and Register and LogIn drive the
 * registration and login forms. Mail returns only the mail files added since the test began. Tests
 * run one at a time because they share the current directory and the forms' static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication2.Tests
{
    // Each test runs in its own empty working folder. Message boxes are closed as they open and
    // their captions kept in boxes; the mail stand-in's messages are read from MAIL_DIR.
    public abstract class FormTest : IDisposable
    {
        readonly string old_dir = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), "wfa2-" + Guid.NewGuid().ToString("N"));
        readonly string mail_dir = Environment.GetEnvironmentVariable("MAIL_DIR");
        readonly string[] old_mail;
        /// <summary>
        /// This is a Windows Forms timer, so it ticks only while a message loop runs. A modal
        /// MessageBox runs one, which is why boxes shown inside a Click still get closed.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 50 };
        protected readonly List<string> boxes = new List<string>();

        protected FormTest()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            home_form.checks = "false";
            // Mail subtracts this snapshot so that files left by earlier tests are ignored.
            old_mail = Directory.GetFiles(mail_dir);
            closer.Tick += (s, e) =>
            {
                // The matching forms are copied to a list first, because closing a form changes
                // OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes.Add(f.Text);
                    f.Close();
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Stop();
            // Every form still open, hidden ones included, is disposed. This way Open<T> in the
            // next test cannot pick up a form from this one.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Environment.CurrentDirectory = old_dir;
            Directory.Delete(dir, true);
        }

        protected static T Open<T>() where T : Form
        {
            // When several forms of the type are open, the most recently opened one is returned.
            // Null means none is open, and tests use that to assert a window was not shown.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        protected static void Set(Form f, string box, string text)
        {
            // The search covers nested controls. Indexing [0] throws if no control has that name.
            f.Controls.Find(box, true)[0].Text = text;
        }

        protected static void Click(Form f, string handler)
        {
            // The handler runs with a null sender. Any exception it throws arrives wrapped in
            // TargetInvocationException.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        // Application.Restart() throws NotSupportedException in the test's AppDomain
        protected static void ClickUntilRestart(Form f, string handler)
        {
            var e = Assert.Throws<TargetInvocationException>(() => Click(f, handler));
            Assert.IsType<NotSupportedException>(e.InnerException);
        }

        protected string[] Mail()
        {
            // Files are sorted by name so that the order of messages is stable across runs.
            return Directory.GetFiles(mail_dir).Except(old_mail).OrderBy(f => f).Select(File.ReadAllText).ToArray();
        }

        protected static void Register(string login, string pass, string word, string owner, bool administration = false)
        {
            reg_form f = new reg_form();
            Set(f, "log_box", login);
            Set(f, "pass_box", pass);
            Set(f, "pass2_box", pass);
            Set(f, "word_box", word);
            Set(f, "owner_box", owner);
            ((CheckBox)f.Controls.Find("checkBox1", true)[0]).Checked = administration;
            Click(f, "button1_Click");
        }

        protected static editor_form LogIn(string login, string pass)
        {
            log_form f = new log_form();
            f.Show();
            Set(f, "log_box", login);
            Set(f, "pass_box", pass);
            Click(f, "button1_Click");
            // This returns null when the login failed, because no editor_form was opened.
            return Open<editor_form>();
        }
    }
}
