using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BulkPhoneNumbersUpdater.Properties;

namespace BulkPhoneNumbersUpdater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The saved language decides the UI culture:
        /// "Ar" gives Arabic, anything else English ("en-US", the name Common.IsEnglish checks).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language == "Ar" ? "ar-EG" : "en-US");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Common.WelcomeForm = new WelcomeForm();
            Application.Run(Common.WelcomeForm);
        }
    }
}
