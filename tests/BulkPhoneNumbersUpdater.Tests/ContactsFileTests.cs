/*
 * Drives ManualUpdateForm on contact files: each test writes a file into Folder, opens the form on
 * it, and checks the counts, the grid, the saved output or the reported error. Input rows mix
 * semicolon, tab and comma separators and quoted names, and every saved file comes out
 * comma-separated. Open also asserts that the load changed the listed texts only on the form's own
 * thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BulkPhoneNumbersUpdater.Tests
{
    public class ContactsFileTests : ProgramTest
    {
        private string Contacts(params string[] lines)
        {
            var file = Path.Combine(Folder, "contacts.csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        private readonly List<string> _messages = new List<string>();

        /// <summary>
        /// Opens the conversion screen, which asks for the file at once, and waits for the load,
        /// whose worker must change the screen's texts on the screen's own thread.
        /// </summary>
        private ManualUpdateForm Open(string file)
        {
            var form = new ManualUpdateForm(true);
            var changedOffItsThread = ChangedOffItsThread(form, "lblTotalContacts", "lblTotalConvertContacts", "toolStripStatusLabel1");
            using (var user = new User("OK", file))
            {
                form.Show();
                // Either a message or btnOptions turning enabled ends the wait, so a load that
                // fails and reports it ends the wait too.
                WaitFor(() => user.Messages.Any() || Field<Button>(form, "btnOptions").Enabled);
                _messages.AddRange(user.Messages);
            }
            Assert.False(changedOffItsThread());
            return form;
        }

        private string[] Save(ManualUpdateForm form, string expectedMessage)
        {
            var output = Path.Combine(Folder, "converted.csv");
            using (var user = new User("OK", output))
            {
                Click(form, "OnFileSaveClick");
                Assert.Equal(expectedMessage, user.Messages.Last());
            }
            return File.ReadAllLines(output);
        }

        [Fact]
        public void SavingWritesEveryContactWithTheTickedOnesConverted()
        {
            // Three contacts with one separator style each: Ahmed and Sara convert (0121234567 to
            // 01221234567, +20101234567 to +201001234567) while Mona is already new, hence totals
            // 3 and 2.
            var file = Contacts("Name;Mobile;Email", "\"Ahmed Ali\";0121234567;a@example.com", "Sara\t+20101234567\t", "Mona,01221234567,");
            var form = Open(file);
            var grid = Field<DataGridView>(form, "grdPhones");
            WaitFor(() => grid.RowCount == 2);
            Assert.Equal("3", Field<Label>(form, "lblTotalContacts").Text);
            Assert.Equal("2", Field<Label>(form, "lblTotalConvertContacts").Text);

            ((Contact)grid.Rows[1].DataBoundItem).IsSelected = true;

            // Only Sara, row 1, is ticked, so only she is converted; Ahmed keeps his old number,
            // his email is written empty, and the header's semicolons become commas.
            Assert.Equal(new[] { "Name,Mobile,Email", "Ahmed Ali,0121234567,", "Sara,+201001234567,", "Mona,01221234567," },
                Save(form, "1 contact was updated successfully"));

            Common.ChoiceForm = new ChoiceForm();
            Click(form, "OnBtnOptions_Click");
            Assert.True(Common.ChoiceForm.Visible);
        }

        [Theory]
        [InlineData("Name,Mobile", "Name,Mobile", "")]
        [InlineData("Name\tMobile\tEmail\tHome", "Name,MobilePhone,Email,Home", ",,")]
        public void TheSavedHeaderFollowsTheInputsFieldCount(string header, string savedHeader, string padding)
        {
            var file = Contacts(header, "Ahmed,0121234567", "Mona,01221234567");
            var form = Open(file);
            Field<CheckBox>(form, "chk_SelectAll").Checked = true;

            // A four-field header is saved with MobilePhone in place of Mobile, and each two-field
            // row is padded with two empty fields; a two-field header is kept as it is.
            Assert.Equal(new[] { savedHeader, "Ahmed,01221234567" + padding, "Mona,01221234567" + padding },
                Save(form, "1 contact was updated successfully"));
        }

        [Fact]
        public void AFileWithNothingToConvertLeavesSaveOff()
        {
            // Mona is already in the new numbering and 01234 is too short, so nothing converts.
            var file = Contacts("Name,Mobile", "Mona,01221234567", "Short,01234");
            var form = Open(file);

            Assert.Equal("0", Field<Label>(form, "lblTotalConvertContacts").Text);
            Assert.False(Field<Button>(form, "save").Enabled);
            Assert.False(Field<CheckBox>(form, "chk_SelectAll").Enabled);
        }

        [Fact]
        public void AnErrorWhileReadingIsReportedAndLogged()
        {
            // Log.txt sits in the current folder and is deleted first, so the check sees only this
            // run's entry.
            File.Delete("Log.txt");
            var file = Contacts("Name,Mobile", "only one field");
            Open(file);

            Assert.Equal("Unable to open file, please check if this file is in use.", _messages.Single());
            Assert.StartsWith("Method : Parse Phone Book", File.ReadAllText("Log.txt"));
        }
    }
}
