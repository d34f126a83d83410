/*
 * Shared static state and helpers for an application that rewrites phone-number prefixes on SIM
 * phonebook entries through a GSM modem. It holds the single form instances and the single
 * GsmCommMain connection used by the rest of the program. Number conversion works by splitting off
 * everything before the last seven digits and looking that prefix up in one of two lazily built,
 * mutually inverse dictionaries. The SIM helpers each make sure the port is open (asking the user
 * to retry if needed), talk to the "SM" phonebook, and on failure log the exception and show a
 * message in English or right-to-left text depending on IsEnglish.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GsmComm.GsmCommunication;

namespace BulkPhoneNumbersUpdater
{
    public static class Common
    {
        public const string Title = "Alridor Numbering Application";

        private static Dictionary<string, string> _oldToNewMapping;

        private static Dictionary<string, string> _newToOldMapping;

        /// <summary>
        /// The form properties hold one shared instance of each window so any form can reach or
        /// show the others; they start null until assigned elsewhere.
        /// </summary>
        public static ChoiceForm ChoiceForm { get; set; }

        public static ConnectForm ConnectForm { get; set; }

        public static ManualUpdateForm ManualUpdateForm { get; set; }

        public static AutomaticallyUpdateForm AutomaticallyUpdateForm { get; set; }

        /// <summary>
        /// The one modem connection used by every SIM helper below; it must be assigned before
        /// OpenComConnection, DeleteAllEntries, ReadSimEntries or UpdateSimEntry run, since each
        /// calls IsOpen on it directly.
        /// </summary>
        public static GsmCommMain gsmComMain { get; set; }

        public static HelpForm HelpForm { get; set; }

        public static WelcomeForm WelcomeForm { get; set; }

        public static DisclaimerForm DisclaimerForm { get; set; }

        /// <summary>
        /// Returns true once the port is open, leaving an already open port untouched; returns
        /// false only when the user picks Cancel on the failure dialog.
        /// </summary>
        public static bool OpenComConnection()
        {
            var isRetryEnabled = false;
            do
            {
                // Reset on each pass so the loop ends after a successful open and repeats only
                // when the user explicitly chose Retry.
                isRetryEnabled = false;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (!gsmComMain.IsOpen())
                    {
                        gsmComMain.Open();
                    }
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    // Restore the normal cursor before the modal dialog, otherwise the wait cursor
                    // would stay over the dialog.
                    Cursor.Current = Cursors.Default;
                    var result = string.Empty;
                    if (Common.IsEnglish)
                    {
                        result = MessageBox.Show("Unable to open the port.", "Alridor Numbering Application", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation).ToString();
                    }
                    else
                    {
                        result = MessageBox.Show("غير قادر على فتح المنفذ.", "Alridor Numbering Application", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading).ToString();
                    }
                    // DialogResult.ToString() yields "Retry" or "Cancel"; anything other than
                    // Retry ends the method with false.
                    if (result == "Retry")
                    {
                        isRetryEnabled = true;
                    }                    
                    else
                    {
                        return false;
                    }
                }
            }
            while (isRetryEnabled);
            return true;
        }

        /// <summary>
        /// Null until first read of IsEnglish, then fixed for the life of the process.
        /// </summary>
        private static bool? _isEnglish = null;

        private static Object lockObject = new Object();

        /// <summary>
        /// True only when the UI culture name is exactly "en-US" (so "en-GB" gives false). The
        /// culture is read once, on whichever thread first asks, and the lock makes that first read
        /// happen a single time; later culture changes are not seen.
        /// </summary>
        public static bool IsEnglish
        {
            get
            {
                lock (lockObject)
                {
                    if (!_isEnglish.HasValue)
                    {
                        _isEnglish = Thread.CurrentThread.CurrentUICulture.Name == "en-US";
                    }
                    return _isEnglish.Value;
                }
            }
        }

        /// <summary>
        /// When set, ExitApplication skips both the exit confirmation and Environment.Exit and only
        /// closes the port.
        /// </summary>
        public static bool IsApplicationRestarted { get; set; }

        /// <summary>
        /// Built on first access and then reused. Each rule appears three times: with a leading 0,
        /// with +20 and with 0020, so a number in any of these forms can be matched. Keys differ in
        /// length, and since CanPhoneNumberUpdated takes the prefix length from the number's total
        /// length, a number can only match keys of that one length. Add throws on a duplicate key,
        /// so new prefixes must be unique.
        /// </summary>
        public static Dictionary<string, string> OldToNewMapping
        {
            get
            {
                if (_oldToNewMapping != null)
                {
                    return _oldToNewMapping;
                }
                _oldToNewMapping = new Dictionary<string, string>();

                _oldToNewMapping.Add("012", "0122");
                _oldToNewMapping.Add("017", "0127");
                _oldToNewMapping.Add("018", "0128");
                _oldToNewMapping.Add("0150", "0120");
                _oldToNewMapping.Add("010", "0100");
                _oldToNewMapping.Add("016", "0106");
                _oldToNewMapping.Add("019", "0109");
                _oldToNewMapping.Add("0151", "0101");
                _oldToNewMapping.Add("011", "0111");
                _oldToNewMapping.Add("014", "0114");
                _oldToNewMapping.Add("0152", "0112");

                //+2012+2017
                _oldToNewMapping.Add("+2012", "+20122");
                _oldToNewMapping.Add("+2017", "+20127");
                _oldToNewMapping.Add("+2018", "+20128");
                _oldToNewMapping.Add("+20150", "+20120");
                _oldToNewMapping.Add("+2010", "+20100");
                _oldToNewMapping.Add("+2016", "+20106");
                _oldToNewMapping.Add("+2019", "+20109");
                _oldToNewMapping.Add("+20151", "+20101");
                _oldToNewMapping.Add("+2011", "+20111");
                _oldToNewMapping.Add("+2014", "+20114");
                _oldToNewMapping.Add("+20152", "+20112");


                //002012 - 002017
                _oldToNewMapping.Add("002012", "0020122");
                _oldToNewMapping.Add("002017", "0020127");
                _oldToNewMapping.Add("002018", "0020128");
                _oldToNewMapping.Add("0020150", "0020120");
                _oldToNewMapping.Add("002010", "0020100");
                _oldToNewMapping.Add("002016", "0020106");
                _oldToNewMapping.Add("002019", "0020109");
                _oldToNewMapping.Add("0020151", "0020101");
                _oldToNewMapping.Add("002011", "0020111");
                _oldToNewMapping.Add("002014", "0020114");
                _oldToNewMapping.Add("0020152", "0020112");
                
                return _oldToNewMapping;
            }
        }

        /// <summary>
        /// Exact inverse of OldToNewMapping, entry for entry; any rule added or changed there must
        /// be mirrored here or converting back will fail to match.
        /// </summary>
        public static Dictionary<string, string> NewToOldMapping
        {
            get
            {
                if (_newToOldMapping != null)
                {
                    return _newToOldMapping;
                }
                _newToOldMapping = new Dictionary<string, string>();

                _newToOldMapping.Add("0122", "012");
                _newToOldMapping.Add("0127", "017");
                _newToOldMapping.Add("0128", "018");
                _newToOldMapping.Add("0120", "0150");
                _newToOldMapping.Add("0100", "010");
                _newToOldMapping.Add("0106", "016");
                _newToOldMapping.Add("0109", "019");
                _newToOldMapping.Add("0101", "0151");
                _newToOldMapping.Add("0111", "011");
                _newToOldMapping.Add("0114", "014");
                _newToOldMapping.Add("0112", "0152");

                //+2012+2017
                _newToOldMapping.Add("+20122", "+2012");
                _newToOldMapping.Add("+20127", "+2017");
                _newToOldMapping.Add("+20128", "+2018");
                _newToOldMapping.Add("+20120", "+20150");
                _newToOldMapping.Add("+20100", "+2010");
                _newToOldMapping.Add("+20106", "+2016");
                _newToOldMapping.Add("+20109", "+2019");
                _newToOldMapping.Add("+20101", "+20151");
                _newToOldMapping.Add("+20111", "+2011");
                _newToOldMapping.Add("+20114", "+2014");
                _newToOldMapping.Add("+20112", "+20152");


                //002012 - 002017
                _newToOldMapping.Add("0020122", "002012");
                _newToOldMapping.Add("0020127", "002017");
                _newToOldMapping.Add("0020128", "002018");
                _newToOldMapping.Add("0020120", "0020150");
                _newToOldMapping.Add("0020100", "002010");
                _newToOldMapping.Add("0020106", "002016");
                _newToOldMapping.Add("0020109", "002019");
                _newToOldMapping.Add("0020101", "0020151");
                _newToOldMapping.Add("0020111", "002011");
                _newToOldMapping.Add("0020114", "002014");
                _newToOldMapping.Add("0020112", "0020152");
                
                return _newToOldMapping;
            }
        }

        /// <summary>
        /// Treats the last seven characters as the subscriber part and everything before it as the
        /// prefix. Example with old-to-new: "0121234567" has length 10, so the prefix is "012",
        /// which maps to "0122", giving "01221234567". When false is returned the out value is the
        /// input unchanged.
        /// </summary>
        public static bool CanPhoneNumberUpdated(string phoneNumber, bool isOldToNewConversion, out string newPhoneNumber)
        {
            newPhoneNumber = phoneNumber;

            // Numbers shorter than nine characters would leave a prefix of at most one character;
            // the 9-character case still gives a two-character prefix, which no key matches.
            if (phoneNumber.Length < 9)
            {
                return false;
            }

            var prefixLength = phoneNumber.Length - 7;
            var prefix = phoneNumber.Substring(0, prefixLength);

            if (!GetMapping(isOldToNewConversion).ContainsKey(prefix))
            {
                return false;
            }

            newPhoneNumber = GetMapping(isOldToNewConversion)[prefix] + phoneNumber.Substring(prefixLength);
            
            return true;
        }

        public static Dictionary<string, string> GetMapping(bool isOldToNewConversion)
        {
            return isOldToNewConversion ? OldToNewMapping : NewToOldMapping;
        }

        /// <summary>
        /// Returns the converted number when a prefix matches, otherwise the input as given,
        /// relying on CanPhoneNumberUpdated setting the out value first.
        /// </summary>
        public static string GetModifiedPhoneNumber(string phoneNumber, bool isOldToNewConversion)
        {
            string modifiedPhoneNumber;
            CanPhoneNumberUpdated(phoneNumber, isOldToNewConversion, out modifiedPhoneNumber);
            return modifiedPhoneNumber;
        }

        /// <summary>
        /// Filters contacts whose number has a known prefix for the chosen direction. A null list
        /// gives a total of zero and an empty result rather than throwing.
        /// </summary>
        public static List<Contact> GetUpdatableContacts(List<Contact> allContacts, bool isOldToNewConversion, out int totalContactsCount, out int updatableContactsCount)
        {
            if (allContacts == null)
            {
                totalContactsCount = 0;
            }
            else
            {
                totalContactsCount = allContacts.Count;
            }
            updatableContactsCount = 0;

            var updatableContacts = new List<Contact>();
            string newPhoneNumber;
            foreach (var contact in allContacts ?? new List<Contact>())
            {
                // Both must hold: the number's prefix is in the mapping, and the contact's stored
                // PhoneNumber differs from its own NewPhoneNumber property; the computed
                // newPhoneNumber is not used here.
                if (CanPhoneNumberUpdated(contact.PhoneNumber, isOldToNewConversion, out newPhoneNumber) == true
                    && contact.PhoneNumber != contact.NewPhoneNumber)
                {
                    updatableContacts.Add(contact);
                }
            }

            updatableContactsCount = updatableContacts.Count;
            return updatableContacts;
        }

        /// <summary>
        /// Has the FormClosing handler signature, so any form can attach it. Answering No cancels
        /// the close and leaves the port open; otherwise the modem port is closed and, unless
        /// IsApplicationRestarted is set, the whole process ends rather than just the closing form.
        /// </summary>
        public static void ExitApplication(object sender, FormClosingEventArgs e)
        {
            if (!IsApplicationRestarted)
            {
                    string result = string.Empty;
                    if (Common.IsEnglish)
                    {
                        result = MessageBox.Show("Are you sure that you want to exit?", "Alridor Numbering Application", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                    }
                    else
                    {
                        result = MessageBox.Show("هل أنت متأكد أنك تريد الخروج؟", "Alridor Numbering Application", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading).ToString();
                    }

                    if (result == "No" || result == "Cancel")
                    {
                        e.Cancel = true;
                        return;
                    }
            }
               
            if (gsmComMain != null && gsmComMain.IsOpen())
            {
                gsmComMain.Close();
            }

            if (!IsApplicationRestarted)
            {
                // Environment.Exit ends every window and thread at once, so no other form's
                // closing logic runs after this.
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        /// Writing happens only when the EnableLog app setting equals "1". Each call creates
        /// Log.txt in the current directory anew, so the file holds only the most recent exception.
        /// </summary>
        public static void Log(string method ,Exception ex)
        {
            string enableLog = System.Configuration.ConfigurationManager.AppSettings["EnableLog"].ToString();
            if (enableLog == "1")
            {
                try
                {
                    StreamWriter sw = new StreamWriter("Log.txt",false);
                    sw.WriteLine("Method : " + method);
                    sw.WriteLine("Exception : " + ex.ToString());
                    sw.WriteLine("Stack Trace : " + ex.StackTrace);
                    sw.WriteLine("Message : " + ex.Message);
                    sw.WriteLine("Inner Exception : " + ex.InnerException);
                    sw.WriteLine("Date : " + DateTime.Now.ToString("dd/MM/yyy HH:mm"));                    
                    sw.Flush();
                    sw.Close();
                }
                catch (Exception exc)
                {
                    // If Log.txt cannot be written, the logging exception goes to a separate file
                    // whose name carries the current time; a failure here is not caught and
                    // reaches the caller.
                    var filePath = "LogError " + DateTime.Now.ToString("dd-MM-yyy HH-mm");
                    StreamWriter sw2 = new StreamWriter(filePath, false);
                    sw2.WriteLine("Method : Logging Error");
                    sw2.WriteLine("Exception : " + exc.ToString());
                    sw2.WriteLine("Stack Trace : " + exc.StackTrace);
                    sw2.WriteLine("Message : " + exc.Message);
                    sw2.WriteLine("Inner Exception : " + exc.InnerException);
                    sw2.WriteLine("Date : " + DateTime.Now.ToString("dd/MM/yyy HH:mm"));
                    sw2.Flush();
                    sw2.Close();
                }
            }
        }

        /// <summary>
        /// Turns each entry's Text from a run of hexadecimal digits into characters, four digits
        /// per character, and writes the result back into the same entry objects. Example:
        /// "00410042" becomes "AB". Trailing digits that do not complete a group of four are
        /// dropped, and a non-hex character makes int.Parse throw.
        /// </summary>
        public static PhonebookEntry[] GetValidEntries(PhonebookEntry[] entries)
        {
            foreach (var entry in entries)
            {
                string strHex = "";
                string strUnicode = "";
                int iCount = 0;

                foreach (char chr in entry.Text)
                {
                    strHex += chr;
                    iCount++;
                    if (iCount % 4 == 0)
                    {
                        int iUnicode = int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
                        strUnicode += Convert.ToChar(iUnicode);
                        strHex = "";
                    }
                }
                entry.Text = strUnicode;
            }

            return entries;
        }

        /// <summary>
        /// Clears the whole "SM" phonebook. Returns false if the port cannot be opened or any other
        /// error occurs, after logging and showing a message.
        /// </summary>
        public static bool DeleteAllEntries()
        {
            try
            {
                if (!gsmComMain.IsOpen() && !OpenComConnection())
                {
                    return false;
                }
                
                gsmComMain.DeleteAllPhonebookEntries("SM");
                return true;
            }
            catch (Exception ex)
            {
                // An exception whose message equals this text (compared case-insensitively) counts
                // as success, with no log and no message shown.
                if (ex.Message.ToLower() == "mobile equipment error 22 occurred.")
                {
                    return true;
                }
                Common.Log("DeleteAllEntries", ex);
                if (Common.IsEnglish)
                {
                    MessageBox.Show("Unable to connect to the modem, Please check that the modem connected and the SIM software installed, and not connected to the internet", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("  غير قادر على الاتصال بالمودم، من فضلك تأكد أن المودم متصل و أن برنامج الشريحة مثبت بالفعل  و غير متصل بالانترنت", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the "SM" phonebook, or null when the port stays closed, on the matched error 22
        /// message, or on any other error; callers must handle null.
        /// </summary>
        public static PhonebookEntry[] ReadSimEntries(bool useCharacterSet)
        {
            try
            {
                if (!gsmComMain.IsOpen() && !OpenComConnection())
                {
                    return null;
                }
                
                // UCS2 is selected before reading, so entry text arrives as hex digit groups;
                // passing useCharacterSet true decodes it through GetValidEntries, otherwise the
                // raw hex text is returned.
                gsmComMain.SelectCharacterSet("UCS2");
                var entries = gsmComMain.GetPhonebook("SM");
                if (useCharacterSet)
                {
                    var validEntries = GetValidEntries(entries);
                    return validEntries;
                }
                return entries;
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower() == "mobile equipment error 22 occurred.")
                {
                    return null;
                }
                Common.Log("ReadSimEntries", ex);
                if (Common.IsEnglish)
                {
                    MessageBox.Show("Unable to connect to the modem, Please check that the modem connected and the SIM software installed, and not connected to the internet", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("  غير قادر على الاتصال بالمودم، من فضلك تأكد أن المودم متصل و أن برنامج الشريحة مثبت بالفعل  و غير متصل بالانترنت", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                return null;
            }
        }

        /// <summary>
        /// Replaces a SIM entry by deleting the entry at oldEntryIndex and then creating newEntry.
        /// With deleteBeforeInsert false only the create runs.
        /// </summary>
        public static bool UpdateSimEntry(int oldEntryIndex, PhonebookEntry newEntry, bool deleteBeforeInsert = true)
        {
            try
            {
                if (!gsmComMain.IsOpen() && !OpenComConnection())
                {
                    return false;
                }

                if (deleteBeforeInsert)
                {
                    try
                    {
                        gsmComMain.DeletePhonebookEntry(oldEntryIndex, "SM");
                    }
                    catch (Exception ex)
                    {
                        // A failed delete is logged but does not stop the update: if the port is
                        // still open, or can be reopened, the new entry is still created.
                        Common.Log("UpdateSimEntry", ex);
                        if (!gsmComMain.IsOpen() && !OpenComConnection())
                        {
                            return false;
                        }
                    }
                }
                gsmComMain.CreatePhonebookEntry(newEntry, "SM");
                return true;
            }
            catch (Exception ex)
            {
                // Reached when opening or creating fails; the user sees the connection message and
                // false is returned.
                Common.Log("UpdateSimEntry",ex);
                if (Common.IsEnglish)
                {
                    MessageBox.Show("Unable to connect to the modem, Please check that the modem connected and the SIM software installed, and not connected to the internet", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("  غير قادر على الاتصال بالمودم، من فضلك تأكد أن المودم متصل و أن برنامج الشريحة مثبت بالفعل  و غير متصل بالانترنت", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                return false;
            }
        }
    }
}
