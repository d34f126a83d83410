using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BulkPhoneNumbersUpdater.Tests
{
    /// <summary>
    /// Runs the program's screens in this process, in English, with the simulated modems in a
    /// folder of the test's own; afterwards every screen is dropped and the shared state reset.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "modems-" + Guid.NewGuid().ToString("N"));

        protected ProgramTest()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MODEM_STANDIN_DIR", Folder);
        }

        /// <summary>A modem file: its WMI name and status, then "index, number, type, text" entries.</summary>
        protected void Modem(string port, string name, string status, params string[] entries)
        {
            File.WriteAllLines(Path.Combine(Folder, port + ".modem"), new[] { name, status }.Concat(entries.Select(e => e.Replace(", ", "\t"))), Encoding.UTF8);
        }

        protected string[] Sim(string port)
        {
            return File.ReadAllLines(Path.Combine(Folder, port + ".modem")).Skip(2).Select(line => line.Replace("\t", ", ")).ToArray();
        }

        protected static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Members).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        protected static void Click(Form form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        /// <summary>
        /// Tells afterwards whether any of the screen's named texts was changed from another thread
        /// than the screen's own, which .NET refuses under a debugger.
        /// </summary>
        protected static Func<bool> ChangedOffItsThread(Form form, params string[] texts)
        {
            var changedOffItsThread = false;
            EventHandler record = (sender, e) => changedOffItsThread |= form.InvokeRequired;
            foreach (var name in texts)
            {
                var item = Field<object>(form, name);
                item.GetType().GetEvent("TextChanged").AddEventHandler(item, record);
            }
            return () => changedOffItsThread;
        }

        /// <summary>Lets the screen handle its messages, as the program's loop does, until the condition holds.</summary>
        protected static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public virtual void Dispose()
        {
            WaitFor(() => Application.OpenForms.Cast<Form>().All(form => !form.Modal));
            var forms = Application.OpenForms.Cast<Form>().Concat(new Form[] { Common.WelcomeForm, Common.ConnectForm, Common.HelpForm, Common.ChoiceForm, Common.ManualUpdateForm, Common.AutomaticallyUpdateForm });
            foreach (var form in forms.Where(form => form != null).Distinct().ToList())
            {
                form.Dispose();
            }
            Common.WelcomeForm = null;
            Common.ConnectForm = null;
            Common.HelpForm = null;
            Common.ChoiceForm = null;
            Common.ManualUpdateForm = null;
            Common.AutomaticallyUpdateForm = null;
            Common.gsmComMain = null;
            Common.IsApplicationRestarted = false;
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// A user at the screen: a timer on the test's thread ticks inside the modal loop of each
    /// dialog that the program opens and answers it once, a message box with the given answer
    /// where it offers it (else OK), a file dialog with the next of the given files.
    /// </summary>
    public sealed class User : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private readonly string _answer;
        private readonly Queue<string> _files;
        private int _fileDialogTicks;

        public readonly List<string> Messages = new List<string>();

        /// <summary>Runs on each message box as it is answered, while the program waits on it.</summary>
        public Action<string> OnMessage = message => { };

        public User(string answer = "OK", params string[] files)
        {
            _answer = answer;
            _files = new Queue<string>(files);
            _timer.Tick += Answer;
            _timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (dialog == null || !dialog.Modal || _answered.Contains(dialog))
            {
                return;
            }
            var isMessageBox = dialog.GetType().Name == "MessageBoxForm";
            // Mono's file view makes its thumbnails on a thread that waits on the dialog: a
            // click before it is done deadlocks, so a file dialog is given a second first.
            if (!isMessageBox && ++_fileDialogTicks < 20)
            {
                return;
            }
            _fileDialogTicks = 0;
            _answered.Add(dialog);
            var controls = All(dialog).ToList();
            var buttons = controls.OfType<Button>().ToList();
            Button button;
            if (isMessageBox)
            {
                Messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                OnMessage(Messages.Last());
                button = buttons.FirstOrDefault(b => b.Text == _answer) ?? buttons.First(b => b.Text == "OK");
            }
            else
            {
                var label = controls.OfType<Label>().First(l => l.Text == "File name:");
                controls.OfType<ComboBox>().OrderBy(box => Math.Abs(box.Top - label.Top)).First().Text = _files.Dequeue();
                button = buttons.First(b => b.Text == "Open" || b.Text == "Save");
            }
            // Clicked after this tick, so that a dialog which the click opens is answered too.
            dialog.BeginInvoke((Action)button.PerformClick);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
