/*
 * Reads the SIM phonebook, works out each entry's number in the chosen numbering direction, shows
 * the entries that need a change in a grid, and writes the selected ones back to the SIM. The SIM
 * work runs on background threads: ReadPhonebook fills the grid when the form loads and again
 * after each update, and UpdateSimContacts runs when OK is clicked. These threads change the UI
 * only through Control.Invoke, using the delegate fields that the Load handler assigns before it
 * starts the first thread. The two contact lists are shared state: the reading thread replaces
 * them, and the select-all box and the update thread read the updatable list. The borderless
 * window is moved by dragging with the mouse handlers at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using GsmComm.GsmCommunication;

namespace BulkPhoneNumbersUpdater
{
    public partial class AutomaticallyUpdateForm : Form
    {
        /// <summary>
        /// Every entry read from the SIM, with its number worked out for the current direction, as
        /// built by the last ReadPhonebook run.
        /// </summary>
        List<Contact> _contactsList = new List<Contact>();
        /// <summary>
        /// The subset returned by Common.GetUpdatableContacts. The grid shows it, select-all
        /// changes it, and UpdateSimContacts uses it to choose the entries to write.
        /// </summary>
        List<Contact> _updatableContactsList = new List<Contact>();

        /// <summary>
        /// Each delegate type and field pair below wraps one of the small UI methods, so a worker
        /// thread can run that method on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void IncrementProgressBarDelgate();
        private IncrementProgressBarDelgate incrementProgressBar;

        private delegate void SetProgressBarMaximumDelegate(int value);
        private SetProgressBarMaximumDelegate setProgressBarMaximum;

        private delegate void BindGridDelegate(List<Contact> contactsList);
        private BindGridDelegate bindGrid;

        private delegate void EnableSaveDelegate(bool value);
        private EnableSaveDelegate enableSave;

        private delegate void EnableOptionsDelegate(bool value);
        private EnableOptionsDelegate enableOptions;

        private delegate void EnableSelectAllDelegate(bool value);
        private EnableSelectAllDelegate enableSelectAll;

        private delegate void ResetProgressbarValueDelegate();
        private ResetProgressbarValueDelegate resetProgressBarValue;

        private delegate void SetTotalValuesDelegate(int totalCount, int convertableCount);
        private SetTotalValuesDelegate setTotalValues;

        private delegate void CheckSelectAllDelegate(bool value);
        private CheckSelectAllDelegate checkSelectAll;

        bool _oldToNew = true; // if this value = true this mean that we convert from old to new and vice versa

        /// <summary>
        /// The direction is fixed for the life of the form. It decides the third grid column's
        /// header here and is passed to every number conversion later.
        /// </summary>
        public AutomaticallyUpdateForm(bool oldToNew)
        {
            InitializeComponent();
            // Select-all stays off until a phonebook read finds at least one updatable contact.
            chk_SelectAll.Enabled = false;
            _oldToNew = oldToNew;
            if (_oldToNew)
            {
                grdPhones.Columns["NewPhoneNumber"].HeaderText = Common.IsEnglish ? "New Phone Number" : "رقم التليفون الجديد";
            }
            else
            {
                grdPhones.Columns["NewPhoneNumber"].HeaderText = Common.IsEnglish ? "Old Phone Number" : "رقم التليفون القديم";
            }
            toolStripStatusLabel1.Text = Common.IsEnglish ? "Ready" : "مستعد";
        }

        #region Delegate Methods

        /// <summary>
        /// Setting Checked raises chk_SelectAll_CheckedChanged only when the value actually
        /// changes. So an invoke with false after a fresh read clears the selections only if the
        /// box was checked.
        /// </summary>
        private void CheckSelectAll(bool value)
        {
            chk_SelectAll.Checked = value;
        }

        /// <summary>
        /// ProgressBar.Increment stops at Maximum. With a maximum of Length - 1, the last step of a
        /// loop over Length items has no visible effect.
        /// </summary>
        private void IncrementProgressBar()
        {
            toolStripProgressBar1.ProgressBar.Increment(1);
        }

        private void SetProgressBarMaximum(int value)
        {
            toolStripProgressBar1.Maximum = value;
        }

        /// <summary>
        /// Replaces the designer's BindingSource with the list itself. The grid's columns stay,
        /// because they are bound by DataPropertyName and AutoGenerateColumns is off.
        /// </summary>
        private void BindFormItems(List<Contact> updatableContactsList)
        {
            grdPhones.DataSource = updatableContactsList;
        }

        private void EnableSave(bool value)
        {
            btnOk.Enabled = value;
        }

        private void EnableOptions(bool value)
        {
            btnOptions.Enabled = value;
        }

        private void EnableSelectAll(bool value)
        {
            chk_SelectAll.Enabled = value;
        }

        private void SetTotalValues(int totalCount, int convertableCount)
        {
            lblTotalContacts.Text = totalCount.ToString();
            lblTotalConvertContacts.Text = convertableCount.ToString();
        }

        #endregion

        /// <summary>
        /// Runs on a worker thread, started from the Load handler or at the end of
        /// UpdateSimContacts. Every UI change goes through Invoke with the delegate fields, so
        /// those fields must be assigned before this runs.
        /// </summary>
        private void ReadPhonebook()
        {
            try
            {
                PhonebookEntry[] phonebookEntries = Common.ReadSimEntries(true);

                // With nothing read, Save stays disabled and Options is enabled again, so the user
                // can leave the form.
                if (phonebookEntries == null || phonebookEntries.Length == 0)
                {
                    btnOk.Invoke(enableSave, false);
                    btnOptions.Invoke(enableOptions, true);
                    if (Common.IsEnglish)
                        MessageBox.Show("No phonebook entries are existing!", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("لا يوجد إدخالات بسجل الهاتف",
                         "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                else
                {
                    // Maximum is one less than the entry count. For example, 5 entries give a
                    // maximum of 4, and the 5 increments below fill the bar.
                    toolStripProgressBar1.ProgressBar.Invoke(setProgressBarMaximum, phonebookEntries.Length - 1);

                    // Fresh lists are made on each run, so a refresh after an update drops the
                    // earlier objects and their selections.
                    _contactsList = new List<Contact>();
                    _updatableContactsList = new List<Contact>();
                    foreach (PhonebookEntry entry in phonebookEntries)
                    {
                        // The converted number is stored next to the original number and the SIM
                        // index. UpdateSimContacts later uses that index to find the slot to
                        // rewrite.
                        string mobileNumber = Common.GetModifiedPhoneNumber(entry.Number, _oldToNew);
                        _contactsList.Add(new Contact(entry.Text, entry.Number, mobileNumber, entry.Index));
                        toolStripProgressBar1.ProgressBar.Invoke(incrementProgressBar);
                    }

                    // The modem connection is closed once all entries are read, before the list is
                    // filtered and the UI is updated.
                    if (Common.gsmComMain.IsOpen())
                    {
                        Common.gsmComMain.Close();
                    }

                    int totalCount;
                    int convertableCount;
                    // totalCount and convertableCount come from Common.GetUpdatableContacts, not
                    // from the list lengths here, and are shown as they are returned.
                    List<Contact> updatableContactsList = Common.GetUpdatableContacts(_contactsList, _oldToNew, out totalCount, out convertableCount);
                    _updatableContactsList = updatableContactsList;

                    lblTotalContacts.Invoke(setTotalValues, totalCount, convertableCount);

                   

                    // Save and select-all are enabled only when at least one contact can be
                    // converted. Options is enabled in both cases.
                    if (updatableContactsList.Count > 0)
                    {
                        btnOk.Invoke(enableSave, true);
                        chk_SelectAll.Invoke(enableSelectAll, true);
                    }
                    else
                    {
                        btnOk.Invoke(enableSave, false);
                        chk_SelectAll.Invoke(enableSelectAll, false);
                    }

                    btnOptions.Invoke(enableOptions, true);
                    // The grid is bound to the local list, which is the same object just stored in
                    // _updatableContactsList. Select-all and the update then work on the rows the
                    // user sees.
                    grdPhones.Invoke(bindGrid, updatableContactsList);

                    // Clears the select-all box after each load. See CheckSelectAll for when this
                    // also clears the rows.
                    chk_SelectAll.Invoke(checkSelectAll, false);
                    toolStripProgressBar1.ProgressBar.Invoke(resetProgressBarValue);
                    statusStrip1.Invoke((MethodInvoker)delegate
                    {
                        if (Common.IsEnglish)
                            toolStripStatusLabel1.Text = "Ready";
                        else
                            toolStripStatusLabel1.Text = "مستعد";
                    });
                }
            }
            catch (Exception ex)
            {
                // Save is disabled and Options is enabled on every failure, before the message is
                // checked.
                btnOk.Invoke(enableSave, false);
                btnOptions.Invoke(enableOptions, true);
                // An exception whose message matches this text, ignoring case, ends the read with
                // no log entry and no message box.
                if (ex.Message.ToLower() == "mobile equipment error 22 occurred.")
                    return;

                Common.Log("Read Phonebook", ex);

                if (Common.IsEnglish)
                    MessageBox.Show("Unable to read phonebook contacts. Please try again later", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("غير قادر على قراءة دليل الهاتف، من فضلك أعد المحاولة مرة آخرى.",
                    "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            }
        }

        private void ResetProgressbarValue()
        {
            toolStripProgressBar1.ProgressBar.Value = 0;
        }

        /// <summary>
        /// Runs on a worker thread started by btnOk_Click, which has already checked that at least
        /// one row is selected and has disabled OK, Options and select-all.
        /// </summary>
        private void UpdateSimContacts()
        {
            try
            {
                List<Contact> selectedContacts = new List<Contact>();

                // Selection is taken from the IsSelected flags on the shared list, which the
                // grid's check box column and select-all both set.
                foreach (Contact contact in _updatableContactsList)
                {
                    if (contact.IsSelected)
                        selectedContacts.Add(contact);
                }
                // The SIM is read again, so each write starts from the entry's current type and
                // text, not from the values loaded earlier.
                PhonebookEntry[] phonebookEntries = Common.ReadSimEntries(false);

                // When nothing is read, the message is shown, Options is made usable again and
                // the update stops, as ReadPhonebook does.
                if (phonebookEntries == null || phonebookEntries.Length == 0)
                {
                    btnOptions.Invoke(enableOptions, true);
                    if (Common.IsEnglish)
                        MessageBox.Show("No phonebook entries are existing!", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("لا يوجد إدخالات بدفتر الهاتف",
                         "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                    return;
                }

                // With one selected contact the maximum is 0, so the bar stays empty while that
                // contact is processed.
                toolStripProgressBar1.ProgressBar.Invoke(setProgressBarMaximum, selectedContacts.Count - 1);

                int count = 0; //indicates number of updated contacts
                foreach (Contact contact in selectedContacts)
                {
                    // loop over phonebook and update the available
                    PhonebookEntry pbPhoneEntry = null;
                    // Contacts are matched to SIM entries by index alone. The first entry with an
                    // equal Index is used.
                    foreach (PhonebookEntry phonebook in phonebookEntries)
                    {
                        if (contact.Index == phonebook.Index)
                        {
                            pbPhoneEntry = phonebook;
                            break;
                        }
                    }

                    // A contact whose index is no longer on the SIM is skipped. It still moves the
                    // progress bar but is not counted as updated.
                    if (pbPhoneEntry == null)
                    {
                        toolStripProgressBar1.ProgressBar.Invoke(incrementProgressBar);
                        continue;
                    }
                    else
                    {
                        // The new entry keeps the slot's index, type and text and changes only the
                        // number, to the value worked out during the read.
                        Common.UpdateSimEntry(
                            pbPhoneEntry.Index,
                            new PhonebookEntry(pbPhoneEntry.Index, contact.NewPhoneNumber, pbPhoneEntry.Type, pbPhoneEntry.Text),
                            true);
                        toolStripProgressBar1.ProgressBar.Invoke(incrementProgressBar);
                        count++;
                    }
                }

                // The bar and status are reset, and the connection is closed before the result is
                // shown.
                toolStripProgressBar1.ProgressBar.Invoke(resetProgressBarValue);
                statusStrip1.Invoke((MethodInvoker)delegate
                {
                    if (Common.IsEnglish)
                        toolStripStatusLabel1.Text = "Ready";
                    else
                        toolStripStatusLabel1.Text = "مستعد";
                });
                if (Common.gsmComMain.IsOpen())
                {
                    Common.gsmComMain.Close();
                }

                // The singular text is used for 0 or 1 updated contacts and the plural text for 2
                // or more.
                if (count <= 1)
                {
                    if (Common.IsEnglish)
                        MessageBox.Show(string.Format("{0} contact was updated successfully", count.ToString()), "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(string.Format("{0} رقم تم تعديله بنجاح", count.ToString())
                        , "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                else
                {
                    if (Common.IsEnglish)
                        MessageBox.Show(string.Format("{0} contacts were updated successfully", count.ToString()), "Alridor Numbering Application" , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(string.Format("{0} رقم تم تعديلهم بنجاح", count.ToString())
                        , "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                // Starts a new read so the grid and totals show the SIM after the writes. That
                // read re-enables the buttons.
                Thread thread_ReadPhonebook = new Thread(new ThreadStart(ReadPhonebook));
                thread_ReadPhonebook.Start();
            }
            catch (Exception ex)
            {
                // On a failure the bar and status are reset and Options is enabled again, then the
                // error is logged and a modem message is shown.
                toolStripProgressBar1.ProgressBar.Invoke(resetProgressBarValue);
                btnOptions.Invoke(enableOptions, true);
                statusStrip1.Invoke((MethodInvoker)delegate
                {
                    if(Common.IsEnglish)
                        toolStripStatusLabel1.Text = "Ready";
                    else
                        toolStripStatusLabel1.Text = "مستعد";
                });
                Common.Log("Update Sim Contacts", ex);

                if (Common.IsEnglish)
                    MessageBox.Show("Unable to connect to the modem, Please check that the modem connected and the SIM software installed, and not connected to the internet", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("  غير قادر على الاتصال بالمودم، من فضلك تأكد أن المودم متصل و أن برنامج الشريحة مثبت بالفعل  و غير متصل بالانترنت",
                         "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// The description text depends on the direction. After it is set, the delegates are
        /// assigned, and only then is the first read thread started.
        /// </summary>
        private void AutomaticallyUpdateForm_Load(object sender, EventArgs e)
        {
            #region Assigning delegates

            if (_oldToNew)
            {
                if (Common.IsEnglish)
                    lblConversionDescription.Text = "Convert to new numbers format";
                else
                    lblConversionDescription.Text = "تعديل قائمة الأسماء الى نظام الترقيم الجديد";
            }
            else
            {
                if (Common.IsEnglish)
                    lblConversionDescription.Text = "Convert to old numbers format";
                else
                    lblConversionDescription.Text = "تعديل قائمة الأسماء الى نظام الترقيم القديم";
            }

            // These assignments must come before the thread start at the end of this method.
            // ReadPhonebook invokes these fields, and a field that is still null would fail there.
            incrementProgressBar = new IncrementProgressBarDelgate(IncrementProgressBar);
            setProgressBarMaximum = new SetProgressBarMaximumDelegate(SetProgressBarMaximum);
            bindGrid = new BindGridDelegate(BindFormItems);
            enableSave = new EnableSaveDelegate(EnableSave);
            enableSelectAll = new EnableSelectAllDelegate(EnableSelectAll);
            enableOptions = new EnableOptionsDelegate(EnableOptions);
            resetProgressBarValue = new ResetProgressbarValueDelegate(ResetProgressbarValue);
            setTotalValues = new SetTotalValuesDelegate(SetTotalValues);
            checkSelectAll = new CheckSelectAllDelegate(CheckSelectAll);

            #endregion

            // The UI is cleared and locked until ReadPhonebook decides what to enable.
            toolStripProgressBar1.ProgressBar.Value = 0;
            grdPhones.DataSource = null;
            btnOptions.Enabled = false;
            chk_SelectAll.Enabled = false;

            if (Common.IsEnglish)
                toolStripStatusLabel1.Text = "Please wait...";
            else
                toolStripStatusLabel1.Text = "جارى التحميل...";

            Thread thread_ReadPhonebook = new Thread(new ThreadStart(ReadPhonebook));
            thread_ReadPhonebook.Start();
        }

        /// <summary>
        /// Sets every updatable contact to the box's state. Nothing happens while the list is empty
        /// or null.
        /// </summary>
        private void chk_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_SelectAll.Checked)
            {
                if (_updatableContactsList != null && _updatableContactsList.Count > 0)
                {
                    for (int i = 0; i < _updatableContactsList.Count; i++)
                    {
                        _updatableContactsList[i].IsSelected = true;
                    }
                    // refresh the grid after modifications
                    grdPhones.DataSource = _updatableContactsList;
                    // Assigning the same list again does not always redraw the changed flags, so
                    // Invalidate forces the grid to repaint.
                    grdPhones.Invalidate();
                }
            }
            else
            {
                if (_updatableContactsList != null && _updatableContactsList.Count > 0)
                {
                    for (int i = 0; i < _updatableContactsList.Count; i++)
                    {
                        _updatableContactsList[i].IsSelected = false;
                    }
                    // refresh the grid after modifications
                    grdPhones.DataSource = _updatableContactsList;
                    grdPhones.Invalidate();
                }
            }
        }

        /// <summary>
        /// The form is hidden, not closed, so FormClosing does not fire, and the shared choice form
        /// is shown again.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            Common.ChoiceForm.Show();
            this.Hide();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Does nothing when the grid has no rows, for example before the first read has bound
            // any data.
            if (grdPhones.RowCount == 0)
                return;

            int countChecked = 0;
            // Stops at the first selected row. countChecked is therefore only 0 or 1 and tells
            // whether any row is selected, not how many.
            foreach (DataGridViewRow row in grdPhones.Rows)
            {
                Contact contact = (row.DataBoundItem as Contact);
                if (contact.IsSelected)
                {
                    countChecked++;
                    break;
                }
            }
            if (countChecked == 0)
            {
                if (Common.IsEnglish)
                    MessageBox.Show("You have to select contacts to be converted!", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("من فضلك، اختر الأرقام المراد تحويلها!", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                return;
            }

            // OK, Options and select-all are locked before the worker starts, so the user cannot
            // start a second update or change the selection during the writes. ReadPhonebook, run
            // after a successful update, enables them again.
            toolStripProgressBar1.ProgressBar.Value = 0;
            btnOk.Enabled = false;
            btnOptions.Enabled = false;
            chk_SelectAll.Enabled = false;

            if (Common.IsEnglish)
                toolStripStatusLabel1.Text = "Please wait...";
            else
                toolStripStatusLabel1.Text = "جارى التحميل...";


            Thread thread_UpdateSimEntries = new Thread(new ThreadStart(UpdateSimContacts));
            thread_UpdateSimEntries.Start();
        }

        /// <summary>
        /// Closing this form hands the event to Common.ExitApplication with the same sender and
        /// arguments.
        /// </summary>
        private void AutomaticallyUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.ExitApplication(sender, e);
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnMin_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish)
                toolTipLanguage.Show("Minimize", btnMin);
            else
                toolTipLanguage.Show("تصغير", btnMin);
        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish)
                toolTipLanguage.Show("Close", btnClose);
            else
                toolTipLanguage.Show("إغلاق", btnClose);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Drag state for the borderless form: whether the left or other button is down, the
        /// cursor's position in the form when it was pressed, and the form's current screen
        /// position.
        /// </summary>
        private bool _isMouseDown = false;
        Point _location;
        Point _formLocation;
        /// <summary>
        /// Records where in the form the user pressed and where the form was at that moment. The
        /// sender is taken to be the form itself, as the designer wires it.
        /// </summary>
        public void ConnectForm_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
            _location = e.Location;
            _formLocation = (sender as Form).Location;
        }

        /// <summary>
        /// The form moves by the cursor's offset from the grab point, so that point stays under the
        /// cursor. For example, grabbing at (10,10) with the form at (100,100) and moving to client
        /// (15,12) moves the form to (105,102), and the cursor is back at client (10,10).
        /// </summary>
        public void ConnectForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                int deltaX = e.X - _location.X;
                int deltaY = e.Y - _location.Y;
                _formLocation = new Point(_formLocation.X + deltaX, _formLocation.Y + deltaY);
                (sender as Form).Location = _formLocation;
            }
        }

        /// <summary>
        /// Ends the drag, so later mouse moves without a pressed button do not move the form.
        /// </summary>
        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }
    }
}
