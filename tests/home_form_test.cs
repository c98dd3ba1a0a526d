/*
 * The statistics checkbox writes "true" or "false" into home_form.checks. A new home_form sets its
 * box from the saved setting rather than from the field. Resetting checks to "false" by hand does
 * not stop the next form showing it ticked, and creating that form puts "true" back.
 */
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class home_form_test : FormTest
    {
        [Fact]
        public void statistics_setting_is_kept_for_the_next_start()
        {
            home_form f = new home_form();
            CheckBox box = (CheckBox)f.Controls.Find("checkBox1", true)[0];
            Assert.False(box.Checked);
            box.Checked = true;
            Assert.Equal("true", home_form.checks);

            home_form.checks = "false";
            Assert.True(((CheckBox)new home_form().Controls.Find("checkBox1", true)[0]).Checked);
            Assert.Equal("true", home_form.checks);

            box.Checked = false;
            new home_form();
            Assert.Equal("false", home_form.checks);
        }
    }
}
