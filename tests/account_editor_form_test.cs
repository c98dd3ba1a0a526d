/*
 * These tests cover the account editor, reached from the workspace through a password confirmation
 * window. Renaming an account removes the old folder and keeps the account file's later lines and
 * the saved records under the new login. The new login then works. Editing under the same login
 * keeps the records. A wrong confirmation password or a login already taken leaves both accounts
 * unchanged. Form timers are ticked by hand to step through the windows closing and the workspace
 * reacting.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class account_editor_form_test : FormTest
    {
        /// <summary>
        /// This returns null when the confirmation password is wrong, since no account_editor_form
        /// is then open.
        /// </summary>
        static account_editor_form OpenEditor(editor_form workspace, string pass)
        {
            Click(workspace, "button3_Click");
            account_edit_accept_form accept = Open<account_edit_accept_form>();
            Set(accept, "pass_box", pass);
            Click(accept, "button1_Click");
            return Open<account_editor_form>();
        }

        static void Edit(account_editor_form f, string login, string pass, string word)
        {
            Set(f, "log_box", login);
            Set(f, "pass_box", pass);
            Set(f, "pass2_box", pass);
            Set(f, "word_box", word);
            Click(f, "button1_Click");
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void edited_account_keeps_its_records_and_logs_in_under_the_new_login(bool administration)
        {
            Register("bob", "secret", "word", "owner", administration);
            // An administration account is written only after the administration form is confirmed
            // with a password. That button restarts the application.
            if (administration)
            {
                Set(Open<admimistration_form>(), "pass_box", "admin");
                ClickUntilRestart(Open<admimistration_form>(), "button1_Click");
            }
            editor_form workspace = LogIn("bob", "secret");
            Click(workspace, "button1_Click");
            // A record is saved so the test can check that it moves with the account.
            Set(Open<add_form>(), "name_box", "chair");
            Click(Open<add_form>(), "button2_Click");
            account_editor_form editor = OpenEditor(workspace, "secret");

            Edit(editor, "alice", "fresh", "other");

            Assert.False(Directory.Exists("Accounts\\bob"));
            // The administration line is written fourth, so Take(3) drops it for a plain account.
            string[] expected = { "fresh", "other", "owner", "admin" };
            Assert.Equal(expected.Take(administration ? 4 : 3), File.ReadAllLines("Accounts\\alice\\alice.data"));
            Assert.Equal("chair", File.ReadAllLines("Accounts\\alice\\Objects\\chair.data")[0]);
            // The log holds exactly one line, from adding the chair, after the move.
            Assert.Single(File.ReadAllLines("Accounts\\alice\\log.data"));

            // The workspace, then the editor, then the workspace are ticked. After a login change,
            // the third workspace tick restarts the application.
            Click(workspace, "timer1_Tick");
            Click(editor, "timer1_Tick");
            Assert.Contains("Успешно!", boxes);
            ClickUntilRestart(workspace, "timer1_Tick");
            workspace = LogIn("alice", "fresh");
            Assert.Equal(new object[] { "chair" }, ((ListBox)workspace.Controls.Find("listBox1", true)[0]).Items.Cast<object>());
        }

        [Fact]
        public void account_edited_under_the_same_login_keeps_its_records()
        {
            Register("bob", "secret", "word", "owner");
            editor_form workspace = LogIn("bob", "secret");
            Click(workspace, "button1_Click");
            Set(Open<add_form>(), "name_box", "chair");
            Click(Open<add_form>(), "button2_Click");
            Click(Open<add_form>(), "timer1_Tick");
            // Boxes from the add are cleared so that only the edit's boxes are checked below.
            boxes.Clear();
            account_editor_form editor = OpenEditor(workspace, "secret");

            Edit(editor, "bob", "fresh", "other");

            Assert.Equal(new[] { "fresh", "other", "owner" }, File.ReadAllLines("Accounts\\bob\\bob.data"));
            Assert.Equal("chair", File.ReadAllLines("Accounts\\bob\\Objects\\chair.data")[0]);
            Click(workspace, "timer1_Tick");
            Click(editor, "timer1_Tick");
            // Under an unchanged login, the third workspace tick does not restart the application.
            // The list is refreshed with the kept record instead.
            Click(workspace, "timer1_Tick");
            Assert.Equal(new[] { "Успешно!" }, boxes);
            Assert.Equal(new object[] { "chair" }, ((ListBox)workspace.Controls.Find("listBox1", true)[0]).Items.Cast<object>());
        }

        [Fact]
        public void wrong_password_or_a_taken_login_leaves_the_account_untouched()
        {
            Register("bob", "secret", "word", "owner");
            Register("carol", "pass", "word", "owner");
            editor_form workspace = LogIn("bob", "secret");
            boxes.Clear();

            Assert.Null(OpenEditor(workspace, "wrong"));
            // Only the confirmation window's warning appears, and no editor opens.
            Assert.Equal(new[] { "Предупреждение!" }, boxes);

            Edit(OpenEditor(workspace, "secret"), "carol", "fresh", "other");

            // The taken login produces a second warning whose caption has no exclamation mark,
            // which distinguishes it from the first.
            Assert.Equal(new[] { "Предупреждение!", "Предупреждение" }, boxes);
            Assert.Equal(new[] { "secret", "word", "owner" }, File.ReadAllLines("Accounts\\bob\\bob.data"));
            Assert.Equal(new[] { "pass", "word", "owner" }, File.ReadAllLines("Accounts\\carol\\carol.data"));
        }
    }
}
