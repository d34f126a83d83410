/*
 * Exercises the modem route against simulated modem files. The constructor sets up COM3 with five
 * SIM entries, and each test connects through Common.gsmComMain and drives ConnectForm, ChoiceForm
 * or AutomaticallyUpdateForm. It then checks the messages recorded by User and the SIM lines
 * returned by Sim. Together the tests cover reading the SIM, converting every entry or only ticked
 * ones in either direction, listing modems, backup and restore through a file, and recovering from
 * a port that will not open.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GsmComm.GsmCommunication;
using Xunit;

namespace BulkPhoneNumbersUpdater.Tests
{
    public class ModemTests : ProgramTest
    {
        public ModemTests()
        {
            // Entries 1 to 3 are in the old numbering in the local, +20 and 0020 forms, 4 is
            // already new and 5 is too short, so three of the five convert; entry 2 has an Arabic
            // name and type 145.
            Modem("COM3", "HUAWEI Mobile Connect - 3G Modem", "OK",
                "1, 0121234567, 129, Ahmed",
                "2, +20101234567, 145, محمد علي",
                "3, 00201501234567, 129, Sara",
                "4, 01221234567, 129, Already new",
                "5, 01234, 129, Short");
        }

        private static GsmCommMain Connect(string port)
        {
            // This only constructs the connection and stores it where Common looks for it; the
            // port is not opened here.
            Common.gsmComMain = new GsmCommMain(port, 19200, 300);
            return Common.gsmComMain;
        }

        [Fact]
        public void ReadingTheSimGivesTheEntriesWithTheirNamesDecoded()
        {
            Connect("COM3");

            var entries = Common.ReadSimEntries(true);

            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, entries.Select(e => e.Index));
            Assert.Equal(new[] { "Ahmed", "محمد علي", "Sara", "Already new", "Short" }, entries.Select(e => e.Text));
            Assert.Equal("+20101234567", entries[1].Number);
        }

        [Fact]
        public void AnEmptySimReadsAsNothingWithoutAMessage()
        {
            // COM4 has no entries, which the stub's GetPhonebook answers with an exception;
            // ReadSimEntries must turn that into null without showing anything.
            Modem("COM4", "ZTE Modem", "OK");
            Connect("COM4");
            using (var user = new User())
            {
                Assert.Null(Common.ReadSimEntries(true));
                Assert.Empty(user.Messages);
            }
        }

        [Fact]
        public void ConvertAllRewritesEveryMappedNumberAndKeepsTheNames()
        {
            Connect("COM3");
            var choice = new ChoiceForm(true);
            choice.Show();
            using (var user = new User("Yes"))
            {
                Click(choice, "btnOK_Click");
                // Two messages are expected: the one answered Yes, then the result.
                WaitFor(() => user.Messages.Count == 2);

                Assert.Equal("3 contacts were updated successfully", user.Messages[1]);
            }
            // Entries 1 to 3 get their new numbers with name and type kept; 4 and 5 are left as
            // they were.
            Assert.Equal(new[]
            {
                "1, 01221234567, 129, Ahmed",
                "2, +201001234567, 145, محمد علي",
                "3, 00201201234567, 129, Sara",
                "4, 01221234567, 129, Already new",
                "5, 01234, 129, Short",
            }, Sim("COM3"));
        }

        [Fact]
        public void ConvertSelectedWritesTheTickedContactsThenReadsTheSimAgain()
        {
            Connect("COM3");
            var form = new AutomaticallyUpdateForm(false);
            // COM3 is rewritten after the form is built, so the load on Show reads these three
            // entries. With oldToNew false, entries 1 and 2 are new-style and convert back, while
            // entry 3 does not.
            Modem("COM3", "HUAWEI", "OK", "1, 01221234567, 129, Ahmed", "2, +201001234567, 145, محمد علي", "3, 0121234567, 129, Old");
            var changedOffItsThread = ChangedOffItsThread(form, "lblTotalContacts", "toolStripStatusLabel1");
            form.Show();
            var grid = Field<DataGridView>(form, "grdPhones");
            var status = Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
            WaitFor(() => grid.RowCount == 2 && status.Text == "Ready");
            Assert.Equal("3", Field<Label>(form, "lblTotalContacts").Text);
            Assert.Equal("2", Field<Label>(form, "lblTotalConvertContacts").Text);

            ((Contact)grid.Rows[1].DataBoundItem).IsSelected = true;
            using (var user = new User())
            {
                // The SIM is read again after the message; that read's last step sets the status.
                user.OnMessage = message => status.Text = "";
                // Row 1 is entry 2, so only +201001234567 is written back as +20101234567; the
                // reread then finds only entry 1 still convertible, which leaves one row.
                Click(form, "btnOk_Click");
                WaitFor(() => user.Messages.Any() && status.Text == "Ready");
                Assert.Equal("1 contact was updated successfully", user.Messages.Single());
            }
            Assert.False(changedOffItsThread());
            Assert.Equal(1, grid.RowCount);

            Assert.Equal(new[] { "1, 01221234567, 129, Ahmed", "2, +20101234567, 145, محمد علي", "3, 0121234567, 129, Old" }, Sim("COM3"));
            Assert.Equal("Ahmed", ((Contact)grid.Rows[0].DataBoundItem).Name);
        }

        [Fact]
        public void ListingModemsWithConnectedOnlyKeepsTheConfiguredMakesThatAreOk()
        {
            // COM4 reports Error and COM5 is a make the connected-only filter drops, so at first
            // only COM3 is listed; unticking the filter and refreshing lists all three in port
            // order.
            Modem("COM4", "ZTE Proprietary USB Modem", "Error");
            Modem("COM5", "Standard 56000 bps Modem", "OK");
            var form = new ConnectForm();
            form.Show();
            var modems = Field<ComboBox>(form, "cmCom");

            Assert.Equal(new[] { "COM3" }, ((List<ModemDevice>)modems.DataSource).Select(m => m.Port));

            Field<CheckBox>(form, "chkViewConnected").Checked = false;
            Click(form, "btnRefresh_Click");

            Assert.Equal(new[] { "COM3", "COM4", "COM5" }, ((List<ModemDevice>)modems.DataSource).Select(m => m.Port));
            Assert.Equal("ZTE Proprietary USB Modem", ((List<ModemDevice>)modems.DataSource)[1].Name);
        }

        [Fact]
        public void BackupWritesTheSimEntriesToANameMobileFile()
        {
            Connect("COM3");
            var choice = new ChoiceForm(true);
            choice.Show();
            var backup = Path.Combine(Folder, "backup.csv");
            using (var user = new User("OK", backup))
            {
                Click(choice, "btnBackup_Click");
                Assert.Equal("Done successfully", user.Messages.Last());
            }

            var lines = File.ReadAllLines(backup);
            Assert.Equal("Name,Mobile", lines[0]);
            // Numbers are written as stored, in SIM index order, with no conversion.
            Assert.Equal(new[] { "0121234567", "+20101234567", "00201501234567", "01221234567", "01234" }, lines.Skip(1).Select(l => l.Split(',')[1]));
        }

        [Fact]
        public void RestoreEmptiesTheSimThenWritesEachLineOfTheFile()
        {
            Connect("COM3");
            var choice = new ChoiceForm(true);
            choice.Show();
            var file = Path.Combine(Folder, "contacts.csv");
            // The semicolon line and the quoted comma line become entries 1 and 2 with type 129
            // and their quotes stripped. The line with no separator is skipped without a message,
            // and the five old entries are gone.
            File.WriteAllLines(file, new[] { "Name,Mobile", "Mona;01001234567", "\"Omar Ali\",\"0121234567\"", "broken" });
            using (var user = new User("OK", file))
            {
                Click(choice, "btnRestore_Click");
                Assert.Equal("Done successfully", user.Messages.Single());
            }

            Assert.Equal(new[] { "1, 01001234567, 129, Mona", "2, 0121234567, 129, Omar Ali" }, Sim("COM3"));
        }

        [Fact]
        public void ALineThatCannotBeReadStopsTheRestoreWithAMessageAndTheScreenUsable()
        {
            Connect("COM3");
            var choice = new ChoiceForm(true);
            choice.Show();
            var file = Path.Combine(Folder, "contacts.csv");
            // The unclosed quote on the third line stops the restore after Mona is written. The
            // SIM was already emptied, so only Mona remains, and the screen is left enabled with
            // its status Ready.
            File.WriteAllLines(file, new[] { "Name,Mobile", "Mona;01001234567", "Ali,\"" });
            using (var user = new User("OK", file))
            {
                Click(choice, "btnRestore_Click");
                Assert.Equal("Unable to open file, please check if this file is in use.", user.Messages.Single());
            }

            Assert.Equal(new[] { "1, 01001234567, 129, Mona" }, Sim("COM3"));
            Assert.True(Field<Button>(choice, "btnOK").Enabled);
            Assert.Equal("Ready", Field<ToolStripStatusLabel>(choice, "lblStatusbar").Text);
        }

        [Fact]
        public void APortThatCannotOpenOffersRetryOrCancelThenAnotherModemCanBeChosen()
        {
            var connect = new ConnectForm();
            connect.Show();
            // The file is removed after the form listed COM3, so opening that port throws and the
            // user answers Cancel.
            File.Delete(Path.Combine(Folder, "COM3.modem"));
            using (var user = new User("Cancel"))
            {
                Click(connect, "btnConnect_Click");
                Assert.Equal("Unable to open the port.", user.Messages.Single());
                Assert.Null(Common.ChoiceForm);
                Assert.True(connect.Visible);

                Modem("COM5", "HUAWEI E173", "OK");
                Click(connect, "btnRefresh_Click");
                // After the refresh only COM5 exists, so this connect succeeds without another
                // message and shows the choice screen.
                Click(connect, "btnConnect_Click");
                Assert.Single(user.Messages);
            }

            Assert.True(Common.ChoiceForm.Visible);
        }
    }
}
