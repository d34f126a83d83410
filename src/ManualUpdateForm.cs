/*
 * Loads a phone book file whose fields are separated by commas, semicolons or tabs, converts each
 * number between the old and new numbering formats through Common, and saves a copy in which the
 * ticked contacts carry the converted number. OpenFile resets the form state and starts
 * ParsePhoneBook on a worker thread, which updates the controls through Invoke with the delegate
 * fields that OnFormLoad creates. Parsing fills contactsList, records the header's field count in
 * _partsCount and keeps the extra header names in _additionalHeader; saving reads all three to
 * rebuild the file. The grid shows the list returned by Common.GetUpdatableContacts, and the
 * select-all box and the grid checkboxes set IsSelected on those contacts. The window has no
 * border, so the mouse handlers near the end let the user move it by dragging.
 */
namespace BulkPhoneNumbersUpdater
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.IO;
    using System.Windows.Forms;
    using System.Threading;

    public class ManualUpdateForm : Form
    {
        /// <summary>
        /// Every contact parsed from the loaded file, in file order. OpenFile gives it a fresh list
        /// before each load, and OnFileSaveClick writes all of it.
        /// </summary>
        private List<Contact> contactsList = new List<Contact>();
        /// <summary>
        /// Subset returned by Common.GetUpdatableContacts for the current file. It is the grid's
        /// data source and is bound again after select-all changes.
        /// </summary>
        private List<Contact> _updatableContactsList = new List<Contact>();
        /// <summary>
        /// Direction passed to Common for every number: true converts to the new format, false
        /// converts back to the old one.
        /// </summary>
        private bool _oldToNew = true;
        /// <summary>
        /// Header names from the third field onwards, each with a leading comma. ParsePhoneBook
        /// appends to it, so OpenFile clears it before each load.
        /// </summary>
        private string _additionalHeader = string.Empty;

        /// <summary>
        /// Renames the NewPhoneNumber column to match the direction, because with oldToNew false
        /// that column holds the old number. Select-all stays disabled until a file has been
        /// parsed.
        /// </summary>
        public ManualUpdateForm(bool oldToNew)
        {
            InitializeComponent();
            this.chk_SelectAll.Enabled = false;
            this._oldToNew = oldToNew;
            if (this._oldToNew)
            {
                grdPhones.Columns["NewPhoneNumber"].HeaderText = Common.IsEnglish ? "New Phone Number" : "رقم التليفون الجديد";
            }
            else
            {
                grdPhones.Columns["NewPhoneNumber"].HeaderText = Common.IsEnglish ? "Old Phone Number" : "رقم التليفون القديم";
            }
            toolStripStatusLabel1.Text = Common.IsEnglish ? "Ready" : "مستعد";
        }

        /// <summary>
        /// This helper and the small helpers after it set control properties directly, so they must
        /// run on the UI thread; ParsePhoneBook calls them through Invoke with the delegate fields.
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
        /// Replaces the designer's BindingSource. Because AutoGenerateColumns is false, the grid
        /// shows just the four designer columns, each filled through its DataPropertyName.
        /// </summary>
        private void BindGrid(List<Contact> updatableContactsList)
        {
            grdPhones.DataSource = updatableContactsList;           
        }

        private void EnableSave(bool value)
        {
            save.Enabled = value;
        }

        private void EnableOptions()
        {
            btnOptions.Enabled = true;
            open.Enabled = true;
        }

        /// <summary>
        /// Unticks the box first, so each newly loaded file starts with select-all cleared. If the
        /// box was checked, this raises CheckedChanged and runs OnChk_SelectAll_CheckedChanged.
        /// </summary>
        private void EnableSelectAll(bool value)
        {
            chk_SelectAll.Checked = false;
            chk_SelectAll.Enabled = value;
        }

        /// <summary>
        /// Invoked once per load with the two totals that Common.GetUpdatableContacts reports.
        /// </summary>
        private void SetTotalValues(int totalCount, int convertableCount)
        {
            lblTotalContacts.Text = totalCount.ToString();
            lblTotalConvertContacts.Text = convertableCount.ToString();
        }
        private void ResetProgressbarValue()
        {
            toolStripProgressBar1.ProgressBar.Value = 0;
        }

        /// <summary>
        /// Runs on the worker thread started by OpenFile and reads the file chosen in
        /// inputFileDialog. The first line is treated as a header, and each later line becomes one
        /// contact built from its first two fields.
        /// </summary>
        private void ParsePhoneBook()
        {
            try
            {
                inputFileDialog.Filter = "USB Modem (csv) File|*.csv" + "|SIM Card Reader Text File|*.txt";
                // Reads with Encoding.Default, while OnFileSaveClick writes UTF-8, so the saved
                // file's encoding can differ from the loaded one.
                string[] lines = File.ReadAllLines(inputFileDialog.FileName, Encoding.Default);
                if (lines != null && lines.Length > 0)
                {
                    string firstLine = lines[0];
                    string[] headerParts = firstLine.Split(',', ';', '\t');
                    // Taken from the header line alone. OnFileSaveClick uses it to choose the
                    // output header and the number of trailing commas on each row.
                    _partsCount = headerParts.Length;
                    if (_partsCount > 2)
                    {
                        //// we should append the header parts starting from position 2
                        for (int i = 2; i < _partsCount; i++)
                        {
                            // Example: the header "Name,Mobile,Email,Address" gives _partsCount 4
                            // and _additionalHeader ",Email,Address", so the saved header becomes
                            // "Name,MobilePhone,Email,Address".
                            _additionalHeader = _additionalHeader + "," + headerParts[i];   
                        }
                    }
                }

                // The maximum is one less than the line count because the header line is not
                // counted as a contact, and 0 for an empty file.
                toolStripProgressBar1.ProgressBar.Invoke(this.setProgressBarMaximum, Math.Max(lines.Length - 1, 0));
                // Starts at 1 to skip the header. Each line must split into at least two parts; a
                // line without any separator, such as a blank one, makes parts[1] throw, and the
                // catch below then ends the whole load.
                for (int i = 1; i < lines.Length; i++)
                {
                    string currentLine = lines[i];
                    string[] parts = currentLine.Split(',', ';', '\t');
                    parts[0] = parts[0].Trim();
                    parts[1] = parts[1].Trim();
                    string name;
                    // A field that starts with a quote loses its first and last characters:
                    // "\"Ali\"" has 5 characters, so Substring(1, 3) yields "Ali".
                    if (parts[0].StartsWith("\""))
                    {
                        name = parts[0].Substring(1, parts[0].Length - 2);
                    }
                    else
                    {
                        name = parts[0];
                    }

                    if (parts[1].StartsWith("\""))
                    {
                        parts[1] = parts[1].Substring(1, parts[1].Length - 2);
                    }

                    string phoneNumber = parts[1];

                    // The converted number is worked out for every contact here, whether or not
                    // Common later lists that contact as updatable.
                    string newPhoneNumber = Common.GetModifiedPhoneNumber(phoneNumber, this._oldToNew);

                    contactsList.Add(new Contact(name, phoneNumber, newPhoneNumber, -1));
                    toolStripProgressBar1.ProgressBar.Invoke(this.incrementProgressBar);
                }

                int totalCount;
                int convertableCount;
                // Common picks the contacts that can be converted and returns them, along with the
                // totals shown in the two count labels.
                List<Contact> updatableContactsList = Common.GetUpdatableContacts(contactsList, this._oldToNew, out totalCount, out convertableCount);
                // Set before the select-all reset below, so a CheckedChanged raised by that reset
                // binds the grid to this new list rather than the previous file's.
                _updatableContactsList = updatableContactsList;
                lblTotalContacts.Invoke(this.setTotalValues, totalCount, convertableCount);

                // With convertableCount 0 there is nothing to tick, so Save and select-all are
                // disabled; any other count enables both.
                if (convertableCount == 0)
                {
                    save.Invoke(this.enableSave, false);
                    chk_SelectAll.Invoke(this.enableSelectAll, false);
                }
                else
                {
                    save.Invoke(this.enableSave, true);
                    chk_SelectAll.Invoke(this.enableSelectAll, true);
                }

                // The grid stays empty from the moment OpenFile cleared its DataSource until this
                // call.
                grdPhones.Invoke(this.bindGrid, updatableContactsList);

                // An inline MethodInvoker is used here because no delegate field covers the status
                // label.
                statusStrip1.Invoke((MethodInvoker)delegate
                {
                    if (Common.IsEnglish)
                    {
                        toolStripStatusLabel1.Text = "Ready";
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "مستعد";
                    }
                });

                //// resetProgressBarValue
                toolStripProgressBar1.ProgressBar.Invoke(this.resetProgressBarValue);
            }
            catch (Exception ex)
            {
                //// resetProgressBarValue
                toolStripProgressBar1.ProgressBar.Invoke(this.resetProgressBarValue);

                // On failure, the progress bar and status text are restored as they are on
                // success, which leaves the form ready for another Open. Contacts added to
                // contactsList before the failing line stay in it.
                statusStrip1.Invoke((MethodInvoker)delegate
                {
                    if (Common.IsEnglish)
                    {
                        toolStripStatusLabel1.Text = "Ready";
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "مستعد";
                    }
                });

                // Every exception in the load, whether from reading the file or from a malformed
                // line, is logged and shown as the same open-failure message.
                Common.Log("Parse Phone Book", ex);
                if (Common.IsEnglish)
                {
                    MessageBox.Show(
                        "Unable to open file, please check if this file is in use.",
                        "Alridor Numbering Application",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(
                        "غير قادر على فتح الملف ، قد يكون هذا الملف قيد الاستخدام.",
                        "Alridor Numbering Application",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RtlReading);
                }
            }
            finally
            {
                // Runs on success and on failure, so Options and Open are usable again after every
                // load attempt. OpenFile disables them before the worker starts.
                btnOptions.Invoke(this.enableOptions);
            }
        }

        /// <summary>
        /// Runs on the UI thread and does nothing if the dialog is cancelled. After OK, it clears
        /// the previous results and disables Options, Open and select-all while the worker runs.
        /// ParsePhoneBook's finally block enables Options and Open again.
        /// </summary>
        private void OpenFile()
        {
            // Offers the two file kinds, which ParsePhoneBook parses the same way.
            inputFileDialog.Filter = "USB Modem (csv) File|*.csv" + "|SIM Card Reader Text File|*.txt";
            DialogResult dialogResult = inputFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                toolStripProgressBar1.ProgressBar.Value = 0;
                grdPhones.DataSource = null;
                btnOptions.Enabled = false;
                chk_SelectAll.Enabled = false;
                // ParsePhoneBook appends to contactsList and _additionalHeader, so both must start
                // empty here; otherwise a second file would be added to the first.
                contactsList = new List<Contact>();
                _additionalHeader = string.Empty;
                open.Enabled = false;

                if (Common.IsEnglish)
                {
                    toolStripStatusLabel1.Text = "Please wait...";
                }
                else
                {
                    toolStripStatusLabel1.Text = "جارى التحميل...";
                }

                // Parsing runs on a separate thread. Every control it touches is reached through
                // Invoke, mostly with the delegates created in OnFormLoad.
                Thread thread = new Thread(new ThreadStart(this.ParsePhoneBook));
                thread.Start();
            }
        }

        /// <summary>
        /// Sets the description text for the chosen direction, then creates the Invoke delegates
        /// before calling OpenFile. The order matters because OpenFile starts the worker that uses
        /// them. The file dialog therefore opens as soon as the form loads.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            if (this._oldToNew)
            {
                if (Common.IsEnglish)
                {
                    lblConversionDescription.Text = "Convert to new numbers format";
                }
                else
                {
                    lblConversionDescription.Text = "تعديل قائمة الأسماء الى نظام الترقيم الجديد";
                }
            }
            else
            {
                if (Common.IsEnglish)
                {
                    lblConversionDescription.Text = "Convert to old numbers format";
                }
                else
                {
                    lblConversionDescription.Text = "تعديل قائمة الأسماء الى نظام الترقيم القديم";
                }
            }

            this.incrementProgressBar = new IncrementProgressBarDelgate(IncrementProgressBar);
            this.setProgressBarMaximum = new SetProgressBarMaximumDelegate(SetProgressBarMaximum);
            this.bindGrid = new BindGridDelegate(BindGrid);
            this.enableSave = new EnableSaveDelegate(EnableSave);
            this.enableSelectAll = new EnableSelectAllDelegate(EnableSelectAll);
            this.enableOptions = new EnableOptionsDelegate(EnableOptions);
            this.resetProgressBarValue = new ResetProgressbarValueDelegate(ResetProgressbarValue);
            this.setTotalValues = new SetTotalValuesDelegate(SetTotalValues);
            this.OpenFile();
        }

        private void OnFileOpenClick(object sender, EventArgs e)
        {
            this.OpenFile();
        }

        /// <summary>
        /// Writes every contact in contactsList to the chosen file, using the converted number for
        /// contacts whose IsSelected is set and the original number for the rest, then reports how
        /// many were converted.
        /// </summary>
        private void OnFileSaveClick(object sender, EventArgs e)
        {
            try
            {
                outputFileDialog.Filter = "USB Modem (csv) File|*.csv" + "|SIM Card Reader Text File|*.txt";
                DialogResult dialogResult = outputFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    //// disable Options button
                    btnOptions.Enabled = false;
                    if (contactsList == null)
                    {
                        return;
                    }

                    StringBuilder strBuilder = new StringBuilder();
                    // A _partsCount of 2 writes "Name,Mobile", 3 writes "Name,Mobile,Email", and
                    // above 3 writes "Name,MobilePhone" plus the stored extra names. With 0 or 1,
                    // no header line is written.
                    if (_partsCount == 2)
                    {
                        strBuilder.AppendLine("Name,Mobile");
                    }
                    else if (_partsCount == 3)
                    {
                        strBuilder.AppendLine("Name,Mobile,Email");
                    }
                    else if (_partsCount > 3)
                    {
                        strBuilder.AppendLine("Name,MobilePhone" + _additionalHeader);
                    }

                    int updatedCount = 0;
                    // Iterates contactsList, so every parsed contact is written, not just the ones
                    // listed in the grid.
                    for (int i = 0; i < contactsList.Count; i++)
                    {
                        string currentNumber;
                        if (contactsList[i].IsSelected)
                        {
                            currentNumber = contactsList[i].NewPhoneNumber;
                            // Counts ticked contacts only; the count picks the message below.
                            updatedCount++;
                        }
                        else
                        {
                            currentNumber = contactsList[i].PhoneNumber;
                        }

                        // Rows keep only the name and number. With 3 fields, one empty field
                        // follows; above 3, one comma is added per field after the second, so for
                        // _partsCount 5 a row reads "Ali,0123,,,". The values of the extra input
                        // columns are not carried over.
                        if (this._partsCount == 2)
                        {
                            strBuilder.AppendLine(contactsList[i].Name + "," + currentNumber);
                        }
                        else if (this._partsCount == 3)
                        {
                            strBuilder.AppendLine(contactsList[i].Name + "," + currentNumber + ",");
                        }
                        else 
                        {
                            string newLine = contactsList[i].Name + "," + currentNumber;
                            string extra = string.Empty;
                            for (int j = 2; j < this._partsCount; j++)
                            {
                                extra+= ",";
                            }

                            strBuilder.AppendLine(newLine + extra);
                        }
                    }

                    // Overwrites the chosen file as UTF-8 text.
                    File.WriteAllText(outputFileDialog.FileName, strBuilder.ToString(), Encoding.UTF8);

                    outputFileDialog.Dispose();
                    open.Enabled = true;

                    //// Enable Options button
                    btnOptions.Enabled = true;

                    //// Reset progress bar value
                    toolStripProgressBar1.Value = 0;
                    toolStripStatusLabel1.Text = "";
                    // Both 0 and 1 use the singular wording.
                    if (updatedCount <= 1)
                    {
                        if (Common.IsEnglish)
                        {
                            MessageBox.Show(
                                string.Format("{0} contact was updated successfully", updatedCount.ToString()),
                                "Alridor Numbering Application",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(
                                string.Format("{0} رقم تم تعديله بنجاح", updatedCount.ToString()),
                                "Alridor Numbering Application",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RtlReading);
                        }
                    }
                    else
                    {
                        if (Common.IsEnglish)
                        {
                            MessageBox.Show(
                                string.Format("{0} contacts were updated successfully", updatedCount.ToString()),
                                "Alridor Numbering Application",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(
                                string.Format("{0} رقم تم تعديلهم بنجاح", updatedCount.ToString()),
                                "Alridor Numbering Application",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RtlReading);
                        }
                    }
                }
                else
                {
                    //// Enable save button
                    save.Enabled = true;
                }

                // Reached after both OK and cancel, so the status text returns to Ready even after
                // the success branch blanked it.
                if (Common.IsEnglish)
                {
                    toolStripStatusLabel1.Text = "Ready";
                }
                else
                {
                    toolStripStatusLabel1.Text = "مستعد";
                }
            }
            catch (Exception ex)
            {
                // A write failure is logged and reported, and Options is enabled again because it
                // was disabled before writing.
                Common.Log("Save Phonebook", ex);
                if (Common.IsEnglish)
                {
                    MessageBox.Show(
                        "Unable to save file, please check if this file is in use.",
                        "Alridor Numbering Application",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(
                        "غير قادر على حفظ الملف ، قد يكون هذا الملف قيد الاستخدام.",
                        "Alridor Numbering Application",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RtlReading);
                }

                btnOptions.Enabled = true;
            }
        }

        /// <summary>
        /// Sets IsSelected on the Contact behind each row to match the box, then rebinds the grid
        /// and invalidates it so the checkbox column repaints with the new values. When there are
        /// no rows, only the rebind happens.
        /// </summary>
        private void OnChk_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_SelectAll.Checked && grdPhones.RowCount > 0)
            {
                foreach (DataGridViewRow row in grdPhones.Rows)
                {
                    (row.DataBoundItem as Contact).IsSelected = true;
                }
            }
            else if (grdPhones.RowCount > 0)
            {
                foreach (DataGridViewRow row in grdPhones.Rows)
                {
                    (row.DataBoundItem as Contact).IsSelected = false;
                }
            }

            grdPhones.DataSource = this._updatableContactsList;
            grdPhones.Invalidate();
        }

        /// <summary>
        /// Hides this form instead of closing it, so FormClosing and Common.ExitApplication are not
        /// triggered.
        /// </summary>
        private void OnBtnOptions_Click(object sender, EventArgs e)
        {
            Common.ChoiceForm.Show();
            this.Hide();
        }

        /// <summary>
        /// Any close of this form, including one through btnClose, passes the same sender and event
        /// arguments to Common.ExitApplication.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            Common.ExitApplication(sender, e);
        }

        /// <summary>
        /// The language flag picks the tooltip text each time the pointer hovers over the
        /// picture-box button.
        /// </summary>
        private void OnBtnMin_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish)
            {
                toolTipLanguage.Show("Minimize", this.btnMin);
            }
            else
            {
                toolTipLanguage.Show("تصغير", this.btnMin);
            }
        }

        private void OnBtnClose_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish)
            {
                toolTipLanguage.Show("Close", this.btnClose);
            }
            else
            {
                toolTipLanguage.Show("إغلاق", this.btnClose);
            }
        }

        private void OnBtnMin_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this picture box provides minimizing.
            this.WindowState = FormWindowState.Minimized;
        }

        private void OnBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The form has no border or title bar, so these three handlers let the user drag it by its
        /// background. MouseDown stores the cursor point relative to the form and the form's
        /// current position.
        /// </summary>
        public void ConnectForm_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
            _location = e.Location;
            _formLocation = (sender as Form).Location;
        }

        /// <summary>
        /// e is relative to the form, which moves at every step, so the offset from the press point
        /// is the distance moved since the last event. Pressing at (10,10) and moving to (15,12)
        /// shifts the form by (5,2), after which the cursor is again at (10,10) within it.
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

        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }

        /// <summary>
        /// Field count of the header line, 0 until a file with a header has been parsed.
        /// </summary>
        private int _partsCount = 0;

        #region Controls
        /// <summary>
        /// Disposes components, which owns the tooltip and binding source created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;
        private OpenFileDialog inputFileDialog;
        private SaveFileDialog outputFileDialog;
        private Button open;
        private Button save;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private BindingSource contactBindingSource;
        private DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private Button btnOptions;
        private DataGridView grdPhones;
        private PictureBox btnClose;
        private Label label1;
        private Label lblTotalConvertContacts;
        private Label lblTotalContacts;
        private Label lblHeaderTotalConvertedContacts;
        private Label lblHeaderTotalContacts;
        private CheckBox chk_SelectAll;
        private DataGridViewCheckBoxColumn IsSelected;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn phoneNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn NewPhoneNumber;
        private PictureBox btnMin;

        private System.Windows.Forms.ToolTip toolTipLanguage;
        private System.Windows.Forms.Label lblConversionDescription;
        /// <summary>
        /// Created in OnFormLoad and passed to Control.Invoke from ParsePhoneBook; each stays null
        /// until the form has loaded.
        /// </summary>
        private IncrementProgressBarDelgate incrementProgressBar;
        private SetProgressBarMaximumDelegate setProgressBarMaximum;
        private BindGridDelegate bindGrid;
        private EnableSaveDelegate enableSave;
        private EnableOptionsDelegate enableOptions;
        private EnableSelectAllDelegate enableSelectAll;
        private ResetProgressbarValueDelegate resetProgressBarValue;
        private SetTotalValuesDelegate setTotalValues;

        /// <summary>
        /// One signature per helper, so Control.Invoke can call each helper with its arguments from
        /// the worker thread.
        /// </summary>
        private delegate void IncrementProgressBarDelgate();
        private delegate void SetProgressBarMaximumDelegate(int value);
        private delegate void BindGridDelegate(List<Contact> contactsList);
        private delegate void EnableSaveDelegate(bool value);
        private delegate void EnableSelectAllDelegate(bool value);
        private delegate void EnableOptionsDelegate();
        private delegate void ResetProgressbarValueDelegate();
        private delegate void SetTotalValuesDelegate(int totalCount, int convertableCount);

        /// <summary>
        /// Drag state, set in MouseDown and used in MouseMove.
        /// </summary>
        private bool _isMouseDown = false;
        private Point _location;
        private Point _formLocation;

        /// <summary>
        /// Builds the layout and wires the handlers, including Load, FormClosing and the drag
        /// events. It gives the grid four fixed columns bound by property name and makes the form
        /// borderless. Texts and positions come from the form's resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualUpdateForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.inputFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.outputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.open = new System.Windows.Forms.Button();
            this.save = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnOptions = new System.Windows.Forms.Button();
            this.grdPhones = new System.Windows.Forms.DataGridView();
            this.IsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NewPhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalConvertContacts = new System.Windows.Forms.Label();
            this.lblTotalContacts = new System.Windows.Forms.Label();
            this.lblHeaderTotalConvertedContacts = new System.Windows.Forms.Label();
            this.lblHeaderTotalContacts = new System.Windows.Forms.Label();
            this.chk_SelectAll = new System.Windows.Forms.CheckBox();
            this.btnMin = new System.Windows.Forms.PictureBox();
            this.toolTipLanguage = new System.Windows.Forms.ToolTip(this.components);
            this.lblConversionDescription = new System.Windows.Forms.Label();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPhones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // inputFileDialog
            // 
            this.inputFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.inputFileDialog, "inputFileDialog");
            this.inputFileDialog.ReadOnlyChecked = true;
            // 
            // outputFileDialog
            // 
            this.outputFileDialog.CreatePrompt = true;
            this.outputFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.outputFileDialog, "outputFileDialog");
            // 
            // open
            // 
            resources.ApplyResources(this.open, "open");
            this.open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.open.FlatAppearance.BorderSize = 0;
            this.open.ForeColor = System.Drawing.Color.White;
            this.open.Name = "open";
            this.toolTipLanguage.SetToolTip(this.open, resources.GetString("open.ToolTip"));
            this.open.UseVisualStyleBackColor = false;
            this.open.Click += new System.EventHandler(this.OnFileOpenClick);
            // 
            // save
            // 
            resources.ApplyResources(this.save, "save");
            this.save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.save.FlatAppearance.BorderSize = 0;
            this.save.ForeColor = System.Drawing.Color.White;
            this.save.Name = "save";
            this.toolTipLanguage.SetToolTip(this.save, resources.GetString("save.ToolTip"));
            this.save.UseVisualStyleBackColor = false;
            this.save.Click += new System.EventHandler(this.OnFileSaveClick);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackColor = System.Drawing.Color.Black;
            this.statusStrip1.ForeColor = System.Drawing.Color.White;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.toolTipLanguage.SetToolTip(this.statusStrip1, resources.GetString("statusStrip1.ToolTip"));
            // 
            // toolStripProgressBar1
            // 
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // btnOptions
            // 
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnOptions.FlatAppearance.BorderSize = 0;
            this.btnOptions.ForeColor = System.Drawing.Color.White;
            this.btnOptions.Name = "btnOptions";
            this.toolTipLanguage.SetToolTip(this.btnOptions, resources.GetString("btnOptions.ToolTip"));
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.OnBtnOptions_Click);
            // 
            // grdPhones
            // 
            resources.ApplyResources(this.grdPhones, "grdPhones");
            this.grdPhones.AllowUserToAddRows = false;
            this.grdPhones.AllowUserToDeleteRows = false;
            this.grdPhones.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.grdPhones.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdPhones.AutoGenerateColumns = false;
            this.grdPhones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPhones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsSelected,
            this.nameDataGridViewTextBoxColumn,
            this.phoneNumberDataGridViewTextBoxColumn,
            this.NewPhoneNumber});
            this.grdPhones.DataSource = this.contactBindingSource;
            this.grdPhones.MultiSelect = false;
            this.grdPhones.Name = "grdPhones";
            this.grdPhones.RowHeadersVisible = false;
            this.grdPhones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPhones.ShowEditingIcon = false;
            this.toolTipLanguage.SetToolTip(this.grdPhones, resources.GetString("grdPhones.ToolTip"));
            // 
            // IsSelected
            // 
            this.IsSelected.DataPropertyName = "IsSelected";
            this.IsSelected.FalseValue = "false";
            resources.ApplyResources(this.IsSelected, "IsSelected");
            this.IsSelected.Name = "IsSelected";
            this.IsSelected.TrueValue = "true";
            // 
            // NewPhoneNumber
            // 
            this.NewPhoneNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NewPhoneNumber.DataPropertyName = "NewPhoneNumber";
            resources.ApplyResources(this.NewPhoneNumber, "NewPhoneNumber");
            this.NewPhoneNumber.Name = "NewPhoneNumber";
            this.NewPhoneNumber.ReadOnly = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.close;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.toolTipLanguage.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.Click += new System.EventHandler(this.OnBtnClose_Click);
            this.btnClose.MouseHover += new System.EventHandler(this.OnBtnClose_MouseHover);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.toolTipLanguage.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // lblTotalConvertContacts
            // 
            resources.ApplyResources(this.lblTotalConvertContacts, "lblTotalConvertContacts");
            this.lblTotalConvertContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalConvertContacts.Name = "lblTotalConvertContacts";
            this.toolTipLanguage.SetToolTip(this.lblTotalConvertContacts, resources.GetString("lblTotalConvertContacts.ToolTip"));
            // 
            // lblTotalContacts
            // 
            resources.ApplyResources(this.lblTotalContacts, "lblTotalContacts");
            this.lblTotalContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalContacts.Name = "lblTotalContacts";
            this.toolTipLanguage.SetToolTip(this.lblTotalContacts, resources.GetString("lblTotalContacts.ToolTip"));
            // 
            // lblHeaderTotalConvertedContacts
            // 
            resources.ApplyResources(this.lblHeaderTotalConvertedContacts, "lblHeaderTotalConvertedContacts");
            this.lblHeaderTotalConvertedContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderTotalConvertedContacts.Name = "lblHeaderTotalConvertedContacts";
            this.toolTipLanguage.SetToolTip(this.lblHeaderTotalConvertedContacts, resources.GetString("lblHeaderTotalConvertedContacts.ToolTip"));
            // 
            // lblHeaderTotalContacts
            // 
            resources.ApplyResources(this.lblHeaderTotalContacts, "lblHeaderTotalContacts");
            this.lblHeaderTotalContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderTotalContacts.Name = "lblHeaderTotalContacts";
            this.toolTipLanguage.SetToolTip(this.lblHeaderTotalContacts, resources.GetString("lblHeaderTotalContacts.ToolTip"));
            // 
            // chk_SelectAll
            // 
            resources.ApplyResources(this.chk_SelectAll, "chk_SelectAll");
            this.chk_SelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_SelectAll.Name = "chk_SelectAll";
            this.toolTipLanguage.SetToolTip(this.chk_SelectAll, resources.GetString("chk_SelectAll.ToolTip"));
            this.chk_SelectAll.UseVisualStyleBackColor = false;
            this.chk_SelectAll.CheckedChanged += new System.EventHandler(this.OnChk_SelectAll_CheckedChanged);
            // 
            // btnMin
            // 
            resources.ApplyResources(this.btnMin, "btnMin");
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.minimize;
            this.btnMin.Name = "btnMin";
            this.btnMin.TabStop = false;
            this.toolTipLanguage.SetToolTip(this.btnMin, resources.GetString("btnMin.ToolTip"));
            this.btnMin.Click += new System.EventHandler(this.OnBtnMin_Click);
            this.btnMin.MouseHover += new System.EventHandler(this.OnBtnMin_MouseHover);
            // 
            // lblConversionDescription
            // 
            resources.ApplyResources(this.lblConversionDescription, "lblConversionDescription");
            this.lblConversionDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblConversionDescription.ForeColor = System.Drawing.Color.White;
            this.lblConversionDescription.Name = "lblConversionDescription";
            this.toolTipLanguage.SetToolTip(this.lblConversionDescription, resources.GetString("lblConversionDescription.ToolTip"));
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // phoneNumberDataGridViewTextBoxColumn
            // 
            this.phoneNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.phoneNumberDataGridViewTextBoxColumn.DataPropertyName = "PhoneNumber";
            resources.ApplyResources(this.phoneNumberDataGridViewTextBoxColumn, "phoneNumberDataGridViewTextBoxColumn");
            this.phoneNumberDataGridViewTextBoxColumn.Name = "phoneNumberDataGridViewTextBoxColumn";
            this.phoneNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contactBindingSource
            // 
            this.contactBindingSource.DataSource = typeof(BulkPhoneNumbersUpdater.Contact);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.lblTotalConvertContacts);
            this.Controls.Add(this.lblTotalContacts);
            this.Controls.Add(this.lblHeaderTotalConvertedContacts);
            this.Controls.Add(this.lblHeaderTotalContacts);
            this.Controls.Add(this.chk_SelectAll);
            this.Controls.Add(this.lblConversionDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdPhones);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.save);
            this.Controls.Add(this.open);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualUpdateForm";
            this.toolTipLanguage.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseUp);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPhones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
