/*
 * These tests cover registration. A plain account gets a file of password, code word and owner. A
 * taken login, a login containing a dot, or unequal passwords each give one warning and write
 * nothing. With administration, nothing is written until the administration form gets a password.
 * Confirming it appends that line, writes the owner into account_setting.data and restarts the
 * application.
 */
using System.IO;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class reg_form_test : FormTest
    {
        [Fact]
        public void registration_writes_the_account_file()
        {
            Register("bob", "secret", "word", "owner");

            Assert.Equal(new[] { "secret", "word", "owner" }, File.ReadAllLines("Accounts\\bob\\bob.data"));
        }

        [Theory]
        [InlineData("bob", "new", "new")]
        [InlineData("bad.name", "new", "new")]
        [InlineData("eve", "new", "other")]
        public void taken_or_forbidden_login_and_unequal_passwords_warn_and_write_nothing(string login, string pass, string pass2)
        {
            Register("bob", "secret", "word", "owner");
            boxes.Clear();
            reg_form f = new reg_form();
            Set(f, "log_box", login);
            Set(f, "pass_box", pass);
            Set(f, "pass2_box", pass2);
            Set(f, "word_box", "word");
            Set(f, "owner_box", "owner");

            Click(f, "button1_Click");

            Assert.Equal(new[] { "Предупреждение!" }, boxes);
            // The separator is "/" as Directory.GetDirectories reports it here, and bob's folder
            // is the only one.
            Assert.Equal(new[] { "Accounts/bob" }, Directory.GetDirectories("Accounts"));
            Assert.Equal(new[] { "secret", "word", "owner" }, File.ReadAllLines("Accounts\\bob\\bob.data"));
        }

        [Fact]
        public void registration_with_administration_writes_both_files()
        {
            Register("bob", "secret", "word", "owner", true);
            admimistration_form f = Open<admimistration_form>();

            Click(f, "button1_Click");
            Assert.Equal(new[] { "Предупреждение!" }, boxes);
            // An empty administration password warns, and no account folder exists yet.
            Assert.False(Directory.Exists("Accounts\\bob"));

            Set(f, "pass_box", "admin");
            ClickUntilRestart(f, "button1_Click");

            Assert.Equal(new[] { "secret", "word", "owner", "admin" }, File.ReadAllLines("Accounts\\bob\\bob.data"));
            Assert.Equal(new[] { "owner" }, File.ReadAllLines("Accounts\\bob\\account_setting.data"));
            // Box 0 is the earlier warning, and box 1 is the success box shown before the restart.
            Assert.Equal("Успешно!", boxes[1]);
        }
    }
}
