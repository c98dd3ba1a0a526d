/*
 * These tests cover the workspace's two add windows. Objects are saved under Objects and people
 * under Person\Objects, each as a file named after the record. Fields are written in a fixed
 * order, empty ones as "-", and one line is added to log.data. Adding the same name again, even
 * with different letter case, is refused with a warning and leaves the existing file as it was.
 * The constructor registers and logs in bob before every test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class editor_form_test : FormTest
    {
        editor_form workspace;

        public editor_form_test()
        {
            Register("bob", "secret", "word", "owner");
            workspace = LogIn("bob", "secret");
            boxes.Clear();
        }

        /// <summary>
        /// The add button opens a new window, so the last open form is the one to fill. It is
        /// returned so its timer can be ticked.
        /// </summary>
        Form Add(string button, string name, string id, string count, string note)
        {
            Click(workspace, button);
            Form f = Application.OpenForms.Cast<Form>().Last();
            Set(f, "name_box", name);
            Set(f, "id_box", id);
            Set(f, "count_box", count);
            Set(f, "note_box", note);
            Click(f, "button2_Click");
            return f;
        }

        [Fact]
        public void object_is_written_in_its_order_and_logged_and_a_duplicate_is_refused()
        {
            Form f = Add("button1_Click", "chair", "", "4", "");
            Assert.IsType<add_form>(f);
            string[] record = File.ReadAllLines("Accounts\\bob\\Objects\\chair.data");
            // The file order is name, count, ID, note. Here ID and note were empty, so they became
            // "-", while the log line below shows the raw empty values.
            Assert.Equal(new[] { "chair", "4", "-", "-" }, record.Take(4));
            Assert.Equal(new[] { "НАИМЕНОВАНИЕ", "ID/ШТРИХ-КОД", "КОЛИЧЕСТВО", "ПРИМЕЧАНИЕ" }, record.Skip(5));
            string log = Assert.Single(File.ReadAllLines("Accounts\\bob\\log.data"));
            Assert.StartsWith("Создан объект [Accounts\\bob\\Objects\\chair.data] С содержимым: [chair, 4, , ]", log);
            Assert.Empty(boxes);

            Add("button1_Click", "chair", "77", "9", "new");

            Assert.Equal(new[] { "Предупреждение!" }, boxes);
            Assert.Equal(record, File.ReadAllLines("Accounts\\bob\\Objects\\chair.data"));
            Assert.Single(File.ReadAllLines("Accounts\\bob\\log.data"));

            // "Chair" differs from "chair" only in case, yet it is refused and no second file is
            // made.
            Add("button1_Click", "Chair", "", "", "");

            Assert.Equal(new[] { "Предупреждение!", "Предупреждение!" }, boxes);
            Assert.False(File.Exists("Accounts\\bob\\Objects\\Chair.data"));
        }

        [Fact]
        public void person_is_written_in_its_own_order_and_a_duplicate_is_refused()
        {
            Form f = Add("button2_Click", "Ivan", "7", "", "boss");
            Assert.IsType<add_person>(f);
            // The person order is name, ID, note, count, which differs from the object order.
            Assert.Equal(new[] { "Ivan", "7", "boss", "-" }, File.ReadAllLines("Accounts\\bob\\Person\\Objects\\Ivan.data").Take(4));
            Assert.StartsWith("Создан объект [Accounts\\bob\\Person\\Objects\\Ivan.data]", Assert.Single(File.ReadAllLines("Accounts\\bob\\log.data")));

            Add("button2_Click", "Ivan", "", "", "");

            Assert.Equal(new[] { "Предупреждение!" }, boxes);
            Assert.Equal("7", File.ReadAllLines("Accounts\\bob\\Person\\Objects\\Ivan.data")[1]);

            Add("button2_Click", "ivan", "", "", "");

            Assert.Equal(new[] { "Предупреждение!", "Предупреждение!" }, boxes);
            Assert.False(File.Exists("Accounts\\bob\\Person\\Objects\\ivan.data"));
        }

        [Fact]
        public void records_are_listed_after_the_add_windows_close()
        {
            Form add = Add("button1_Click", "chair", "", "", "");
            Click(workspace, "timer1_Tick");
            Click(add, "timer1_Tick");
            Form person = Add("button2_Click", "Ivan", "", "", "");
            // The list stays empty while the person window is still open.
            Assert.Empty(((ListBox)workspace.Controls.Find("listBox1", true)[0]).Items);

            // The workspace, the person window, then the workspace again are ticked. Only after
            // that final workspace tick do both lists show their records and the refresh file
            // under the account disappear.
            Click(workspace, "timer1_Tick");
            Click(person, "timer1_Tick");
            Click(workspace, "timer1_Tick");

            Assert.Equal(new object[] { "chair" }, ((ListBox)workspace.Controls.Find("listBox1", true)[0]).Items.Cast<object>());
            Assert.Equal(new object[] { "Ivan" }, ((ListBox)workspace.Controls.Find("listBox2", true)[0]).Items.Cast<object>());
            Assert.False(File.Exists("Accounts\\bob\\refresh"));
        }
    }
}
