/*
 * These tests cover the login window. A correct password sets both static login fields and points
 * editor_form.temp at the account folder. An empty login, an unknown login, a wrong password or a
 * wrong code word each show one warning and open nothing. A correct code word opens the restore
 * form, which replaces only the password line.
 */
using System.IO;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class log_form_test : FormTest
    {
        [Fact]
        public void registered_account_logs_in_and_reaches_its_workspace()
        {
            Register("bob", "secret", "word", "owner");
            // The static fields are cleared so the asserts show this login set them, not an
            // earlier test.
            log_form.login = log_form.public_login = null;

            editor_form workspace = LogIn("bob", "secret");

            Assert.NotNull(workspace);
            Assert.Equal("bob", log_form.login);
            Assert.Equal("bob", log_form.public_login);
            Assert.Equal("Accounts\\bob", editor_form.temp);
        }

        [Theory]
        [InlineData("", "secret", "", "button1_Click")]
        [InlineData("nobody", "secret", "", "button1_Click")]
        [InlineData("bob", "wrong", "", "button1_Click")]
        [InlineData("bob", "", "wrong", "button2_Click")]
        public void wrong_input_warns_and_opens_nothing(string login, string pass, string word, string button)
        {
            Register("bob", "secret", "word", "owner");
            boxes.Clear();
            log_form.login = log_form.public_login = null;
            log_form f = new log_form();
            f.Show();
            Set(f, "log_box", login);
            Set(f, "pass_box", pass);
            Set(f, "word_box", word);

            Click(f, button);

            Assert.Equal(new[] { "Предупреждение!" }, boxes);
            Assert.Null(log_form.login);
            Assert.Null(log_form.public_login);
            Assert.Null(Open<editor_form>());
            Assert.Null(Open<restore_form>());
        }

        [Fact]
        public void code_word_leads_to_restore_form_which_changes_only_the_password()
        {
            Register("bob", "secret", "word", "owner", true);
            Set(Open<admimistration_form>(), "pass_box", "admin");
            ClickUntilRestart(Open<admimistration_form>(), "button1_Click");
            log_form f = new log_form();
            f.Show();
            Set(f, "log_box", "bob");
            Set(f, "word_box", "word");
            Click(f, "button2_Click");
            restore_form restore = Open<restore_form>();
            Set(restore, "pass_box", "fresh");
            Set(restore, "pass2_box", "fresh");

            Click(restore, "button1_Click");

            Assert.Equal(new[] { "fresh", "word", "owner", "admin" }, File.ReadAllLines("Accounts\\bob\\bob.data"));
            Assert.NotNull(LogIn("bob", "fresh"));
        }
    }
}
