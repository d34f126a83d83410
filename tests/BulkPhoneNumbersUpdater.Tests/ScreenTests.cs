/*
 * Tests drive the program's screens in this process by calling their click handlers through
 * reflection, then check which screens are visible and what they show. StartProgram runs the real
 * entry point. A timer ticking inside Main's message loop reads the culture and button texts once
 * the welcome screen appears, then closes it so Main returns. Dialogs the program raises are
 * answered by a User, for example "No" to the exit or restart prompt. The language setting
 * persists between runs, so tests that change it restore "En" and save it.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BulkPhoneNumbersUpdater.Properties;
using Xunit;

namespace BulkPhoneNumbersUpdater.Tests
{
    public class ScreenTests : ProgramTest
    {
        /// <summary>
        /// Runs Program.Main, as a new process would, until the welcome screen shows; gives the UI
        /// culture it runs in, the welcome's first button and, after it, the connect button's text.
        /// </summary>
        private static string StartProgram()
        {
            // Filled in by the timer tick, which runs inside the loop Main starts, so it is
            // complete only once Invoke returns.
            string shown = null;
            // Closing the welcome screen then ends Main without the exit prompt.
            Common.IsApplicationRestarted = true;
            Common.ConnectForm = null;
            // Common fixes the language on first use; a new process fixes it anew.
            var isEnglish = typeof(Common).GetField("_isEnglish", BindingFlags.NonPublic | BindingFlags.Static);
            isEnglish.SetValue(null, null);
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Runs on this thread from within Main's message loop, so the welcome screen is
                // clicked only after Main has shown it.
                timer.Tick += (sender, e) =>
                {
                    if (Common.WelcomeForm != null && Common.WelcomeForm.Visible)
                    {
                        timer.Stop();
                        // Read before the click because the click hides the welcome screen; for
                        // example "en-US: Using modems".
                        shown = Thread.CurrentThread.CurrentUICulture.Name + ": " + Field<Button>(Common.WelcomeForm, "btnUsingModems").Text;
                        Click(Common.WelcomeForm, "btnUsingModems_Click");
                        // Common.ConnectForm was set to null above, so this is the connect screen
                        // opened by the click under the culture Main chose.
                        shown += ", " + Field<Button>(Common.ConnectForm, "btnConnect").Text;
                        // With IsApplicationRestarted set, this close ends Main without a prompt,
                        // which lets the Invoke below return.
                        Common.WelcomeForm.Close();
                    }
                };
                timer.Start();
                typeof(Common).Assembly.EntryPoint.Invoke(null, null);
            }
            // Main may have switched the thread to another culture such as ar-EG. Resetting it and
            // clearing the cached language keeps later tests in English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            isEnglish.SetValue(null, null);
            Common.IsApplicationRestarted = false;
            return shown;
        }

        [Fact]
        public void StartOpensTheWelcomeScreenInEnglishByDefault()
        {
            // The setting persists between tests, so English is set here rather than assumed.
            Settings.Default.Language = "En";

            Assert.Equal("en-US: Using modems, Connect", StartProgram());
        }

        [Fact]
        public void TheArabicButtonSavesTheLanguageForTheNextStart()
        {
            var connect = new ConnectForm();
            connect.Show();
            try
            {
                // Answering "No" to the restart prompt keeps this process running; the Reload
                // check below shows the language was still saved.
                using (var user = new User("No"))
                {
                    Click(connect, "btnAr_Click");
                    Assert.StartsWith("You will need to restart the application", user.Messages.Single());
                }
                // Reload drops in-memory values, so "Ar" here proves the setting was saved, not
                // just set.
                Settings.Default.Reload();
                Assert.Equal("Ar", Settings.Default.Language);

                Assert.Equal("ar-EG: استخدام المودم, اتصال", StartProgram());
            }
            finally
            {
                // Restored and saved even when an assertion fails, because the saved Arabic choice
                // would otherwise carry into later tests.
                Settings.Default.Language = "En";
                Settings.Default.Save();
            }
        }

        [Fact]
        public void WelcomeLeadsToTheModemsTheFileHelpAndTheFullHelp()
        {
            var welcome = Common.WelcomeForm = new WelcomeForm();
            welcome.Show();

            Click(welcome, "btnUsingModems_Click");
            Assert.True(Common.ConnectForm.Visible);
            Assert.False(welcome.Visible);

            welcome.Show();
            Click(welcome, "btnImportFromFile_Click");
            Assert.True(Common.HelpForm.Visible);
            Assert.False(welcome.Visible);

            Click(welcome, "btnHelp_Click");
            var help = Application.OpenForms.OfType<DefaultHelpForm>().Single();
            // Polled while messages are pumped, since the help text may not be filled in yet when
            // the form first shows.
            WaitFor(() => Field<RichTextBox>(help, "rtxtHelp").Text.Contains("ABOUT “USING MODEMS”"));
        }

        [Fact]
        public void ConnectAndSkipOpenTheChoiceWithAndWithoutTheModemOptionsAndBackReturns()
        {
            // One simulated modem on COM3 that reports OK and holds a single entry, so Connect
            // finds a port to open.
            Modem("COM3", "HUAWEI Mobile Connect - 3G Modem", "OK", "1, 0121234567, 129, Ahmed");
            var connect = new ConnectForm();
            connect.Show();

            Click(connect, "btnConnect_Click");
            var choice = Common.ChoiceForm;
            Assert.True(choice.Visible);
            Assert.False(connect.Visible);
            Assert.True(Common.gsmComMain.IsOpen());
            Assert.True(Field<CheckBox>(choice, "chkAutomaticUpdate").Checked);

            Click(choice, "btnConnect_Click");
            Assert.True(connect.Visible);
            Click(connect, "btnSkip_Click");
            Assert.True(choice.Visible);
            // After Skip the automatic update option is disabled, whereas after Connect it was
            // checked.
            Assert.False(Field<CheckBox>(choice, "chkAutomaticUpdate").Enabled);

            connect.Show();
            Click(connect, "btnBack_Click");
            Assert.True(Common.WelcomeForm.Visible);
            Assert.False(connect.Visible);
        }

        [Fact]
        public void FileHelpLeadsToTheChoiceInFileModeOrBack()
        {
            var help = new HelpForm();
            help.Show();
            WaitFor(() => Field<RichTextBox>(help, "rtxtHelp").Text.Contains("Choose “import from file” then press next."));

            Click(help, "btnNext_Click");
            Assert.True(Common.ChoiceForm.Visible);
            Assert.False(Field<CheckBox>(Common.ChoiceForm, "chkAutomaticUpdate").Enabled);

            Click(help, "btnBack_Click");
            Assert.True(Common.WelcomeForm.Visible);
        }

        [Fact]
        public void ClosingAScreenAsksFirstAndNoKeepsItOpen()
        {
            var choice = new ChoiceForm();
            choice.Show();
            using (var user = new User("No"))
            {
                choice.Close();
                // "No" on the exit prompt cancels the close, which the Visible check below
                // confirms.
                Assert.Equal("Are you sure that you want to exit?", user.Messages.Single());
            }

            Assert.True(choice.Visible);
        }
    }
}
