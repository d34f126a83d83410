using System;
using System.Text;
using System.Windows.Forms;
using GsmComm.GsmCommunication;

namespace BulkPhoneNumbersUpdater
{
    public class ChoiceForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.rdioOldToNew = new System.Windows.Forms.RadioButton();
            this.rdioNewToOld = new System.Windows.Forms.RadioButton();
            this.chkAutomaticUpdate = new System.Windows.Forms.CheckBox();
            this.grpDataMigrationType = new System.Windows.Forms.GroupBox();
            this.statusStripPhoneBookUpdater = new System.Windows.Forms.StatusStrip();
            this.prgbarAutomaticUpdate = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatusbar = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.chkApplyToAllContacts = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.outputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.inputFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnMin = new System.Windows.Forms.PictureBox();
            this.toolTipLanguage = new System.Windows.Forms.ToolTip(this.components);
            this.grpDataMigrationType.SuspendLayout();
            this.statusStripPhoneBookUpdater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rdioOldToNew
            // 
            resources.ApplyResources(this.rdioOldToNew, "rdioOldToNew");
            this.rdioOldToNew.Checked = true;
            this.rdioOldToNew.Name = "rdioOldToNew";
            this.rdioOldToNew.TabStop = true;
            this.rdioOldToNew.UseVisualStyleBackColor = true;
            // 
            // rdioNewToOld
            // 
            resources.ApplyResources(this.rdioNewToOld, "rdioNewToOld");
            this.rdioNewToOld.Name = "rdioNewToOld";
            this.rdioNewToOld.UseVisualStyleBackColor = true;
            // 
            // chkAutomaticUpdate
            // 
            resources.ApplyResources(this.chkAutomaticUpdate, "chkAutomaticUpdate");
            this.chkAutomaticUpdate.BackColor = System.Drawing.Color.Transparent;
            this.chkAutomaticUpdate.ForeColor = System.Drawing.Color.White;
            this.chkAutomaticUpdate.Name = "chkAutomaticUpdate";
            this.chkAutomaticUpdate.UseVisualStyleBackColor = false;
            this.chkAutomaticUpdate.CheckedChanged += new System.EventHandler(this.chkAutomaticUpdate_CheckedChanged);
            // 
            // grpDataMigrationType
            // 
            this.grpDataMigrationType.BackColor = System.Drawing.Color.Transparent;
            this.grpDataMigrationType.Controls.Add(this.rdioOldToNew);
            this.grpDataMigrationType.Controls.Add(this.rdioNewToOld);
            this.grpDataMigrationType.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grpDataMigrationType, "grpDataMigrationType");
            this.grpDataMigrationType.Name = "grpDataMigrationType";
            this.grpDataMigrationType.TabStop = false;
            // 
            // statusStripPhoneBookUpdater
            // 
            this.statusStripPhoneBookUpdater.BackColor = System.Drawing.Color.Black;
            this.statusStripPhoneBookUpdater.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prgbarAutomaticUpdate,
            this.lblStatusbar});
            resources.ApplyResources(this.statusStripPhoneBookUpdater, "statusStripPhoneBookUpdater");
            this.statusStripPhoneBookUpdater.Name = "statusStripPhoneBookUpdater";
            this.statusStripPhoneBookUpdater.SizingGrip = false;
            // 
            // prgbarAutomaticUpdate
            // 
            this.prgbarAutomaticUpdate.Name = "prgbarAutomaticUpdate";
            resources.ApplyResources(this.prgbarAutomaticUpdate, "prgbarAutomaticUpdate");
            // 
            // lblStatusbar
            // 
            this.lblStatusbar.ForeColor = System.Drawing.Color.White;
            this.lblStatusbar.Name = "lblStatusbar";
            resources.ApplyResources(this.lblStatusbar, "lblStatusbar");
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // chkApplyToAllContacts
            // 
            resources.ApplyResources(this.chkApplyToAllContacts, "chkApplyToAllContacts");
            this.chkApplyToAllContacts.BackColor = System.Drawing.Color.Transparent;
            this.chkApplyToAllContacts.ForeColor = System.Drawing.Color.White;
            this.chkApplyToAllContacts.Name = "chkApplyToAllContacts";
            this.chkApplyToAllContacts.UseVisualStyleBackColor = false;
            this.chkApplyToAllContacts.CheckedChanged += new System.EventHandler(this.chkApplyToAllContacts_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.close;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // btnBackup
            // 
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnBackup.FlatAppearance.BorderSize = 0;
            this.btnBackup.ForeColor = System.Drawing.Color.White;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.UseVisualStyleBackColor = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnRestore.FlatAppearance.BorderSize = 0;
            this.btnRestore.ForeColor = System.Drawing.Color.White;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.UseVisualStyleBackColor = false;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // outputFileDialog
            // 
            this.outputFileDialog.CreatePrompt = true;
            resources.ApplyResources(this.outputFileDialog, "outputFileDialog");
            // 
            // inputFileDialog
            // 
            this.inputFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.inputFileDialog, "inputFileDialog");
            this.inputFileDialog.ReadOnlyChecked = true;
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.minimize;
            resources.ApplyResources(this.btnMin, "btnMin");
            this.btnMin.Name = "btnMin";
            this.btnMin.TabStop = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseHover += new System.EventHandler(this.btnMin_MouseHover);
            // 
            // ChoiceForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStripPhoneBookUpdater);
            this.Controls.Add(this.grpDataMigrationType);
            this.Controls.Add(this.chkApplyToAllContacts);
            this.Controls.Add(this.chkAutomaticUpdate);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoiceForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChoiceForm_FormClosing);
            this.Load += new System.EventHandler(this.ChoiceForm_Load);
            this.VisibleChanged += new System.EventHandler(this.ChoiceForm_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseUp);
            this.grpDataMigrationType.ResumeLayout(false);
            this.grpDataMigrationType.PerformLayout();
            this.statusStripPhoneBookUpdater.ResumeLayout(false);
            this.statusStripPhoneBookUpdater.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Fields
        private Button btnOK;
        private RadioButton rdioOldToNew;
        private RadioButton rdioNewToOld;
        private CheckBox chkAutomaticUpdate;
        private GroupBox grpDataMigrationType;
        private StatusStrip statusStripPhoneBookUpdater;
        private ToolStripProgressBar prgbarAutomaticUpdate;
        private ToolStripStatusLabel lblStatusbar;
        private Button btnConnect;
        private CheckBox chkApplyToAllContacts;
        private IncrementProgressBarDelgate incrementProgressBar;
        private SetProgressBarMaximumDelegate setProgressBarMaximum;
        private ResetProgressbarValueDelegate resetProgressBarValue;
        private EnableButtonsDelegate enableButtons;
        private bool _allowAutomaticConnection = false;
        #endregion
        #region Properties

        public bool AllowAutomaticConnection
        {
            set { _allowAutomaticConnection = value; }
        }

        #endregion
        private Label label1;
        private PictureBox btnClose;

        #region Delegates
        private delegate void IncrementProgressBarDelgate();
        private delegate void ResetProgressbarValueDelegate();
        private delegate void SetProgressBarMaximumDelegate(int value);
        private delegate void EnableButtonsDelegate(bool value);
        #endregion
        #region MyRegion
        private Button btnBackup;
        private Button btnRestore;
        private SaveFileDialog outputFileDialog;
        private OpenFileDialog inputFileDialog;
        private PictureBox btnMin;
        private ToolTip toolTipLanguage;
        #endregion

        #region Methods
        public ChoiceForm(bool allowAutomaticConnection = false)
        {
            InitializeComponent();
            _allowAutomaticConnection = allowAutomaticConnection;
        }

        private void EnableButtons(bool value)
        {
            this.btnOK.Enabled = value;
            this.btnConnect.Enabled = value;
        }
        private void ResetProgressbarValue()
        {
            this.prgbarAutomaticUpdate.ProgressBar.Value = 0;
        }
        private void IncrementProgressBar()
        {
            this.prgbarAutomaticUpdate.ProgressBar.Increment(1);
        }
        private void SetProgressBarMaximum(int value)
        {
            this.prgbarAutomaticUpdate.Maximum = value;
        }

        private void ParsePhonebookEntries()
        {
            try
            {

                PhonebookEntry[] entries = Common.ReadSimEntries(false);
                if (entries == null || entries.Length == 0)
                {
                    btnOK.Invoke(enableButtons, new object[] { true });
                    if (Common.IsEnglish) MessageBox.Show("No phonebook entries are existing!", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else MessageBox.Show("لا يوجد إدخالات بدفتر الهاتف", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                else
                {
                    // This runs on the worker thread, so the status text is set through Invoke.
                    statusStripPhoneBookUpdater.Invoke((MethodInvoker)delegate
                    {
                        if (Common.IsEnglish) lblStatusbar.Text = "Checking contacts...";
                        else lblStatusbar.Text = "فحص الأرقام...";
                    });
                    prgbarAutomaticUpdate.ProgressBar.Invoke(setProgressBarMaximum, new object[] { entries.Length - 1 });
                    int correctedNumbersCount = 0;
                    foreach (PhonebookEntry entry in entries)
                    {
                        string updatedNumber;
                        if (Common.CanPhoneNumberUpdated(entry.Number, rdioOldToNew.Checked, out updatedNumber))
                        {
                            if (Common.UpdateSimEntry(entry.Index, new PhonebookEntry(entry.Index, updatedNumber, entry.Type, entry.Text), true))
                            {
                                correctedNumbersCount++;
                            }
                        }
                        this.prgbarAutomaticUpdate.ProgressBar.Invoke(this.incrementProgressBar);
                    }
                    statusStripPhoneBookUpdater.Invoke((MethodInvoker)delegate
                    {
                        if (Common.IsEnglish) lblStatusbar.Text = "Ready";
                        else lblStatusbar.Text = "مستعد";
                    });
                    this.prgbarAutomaticUpdate.ProgressBar.Invoke(this.resetProgressBarValue);
                    if (Common.gsmComMain.IsOpen())
                    {
                        Common.gsmComMain.Close();
                    }
                    if (correctedNumbersCount <= 1)
                    {
                        if (Common.IsEnglish) MessageBox.Show(string.Format("{0} contact was updated successfully", correctedNumbersCount.ToString()), "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else MessageBox.Show(string.Format("{0} رقم تم تعديله بنجاح", correctedNumbersCount.ToString()), "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        if (Common.IsEnglish) MessageBox.Show(string.Format("{0} contacts were updated successfully", correctedNumbersCount.ToString()), "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else MessageBox.Show(string.Format("{0} رقم تم تعديلهم بنجاح", correctedNumbersCount.ToString()), "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                    }
                    btnOK.Invoke(enableButtons, new object[] { true });
                }
            }
            catch(Exception ex)
            {
                Common.Log("Parse Phonebook Entries",ex);
                if (Common.IsEnglish) MessageBox.Show("Unable to parse phonebook entries. Please try again later", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("غير قادر على تحليل إدخالات دفتر الهاتف، من فضلك أعد المحاولة مرة آخرى", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                btnOK.Invoke(enableButtons, new object[] { true });
            }
        }
        #endregion

        #region Events and Event Handlers
        private void ChoiceForm_Load(object sender, EventArgs e)
        {
            resetProgressBarValue = new ResetProgressbarValueDelegate(ResetProgressbarValue);
            incrementProgressBar = new IncrementProgressBarDelgate(IncrementProgressBar);
            setProgressBarMaximum = new SetProgressBarMaximumDelegate(SetProgressBarMaximum);
            enableButtons = new EnableButtonsDelegate(EnableButtons);
            chkAutomaticUpdate.Enabled=chkAutomaticUpdate.Checked=chkApplyToAllContacts.Enabled=chkApplyToAllContacts.Checked = _allowAutomaticConnection;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            var entries = Common.ReadSimEntries(false);
            if (entries != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                btnOK.Enabled = false;
                btnConnect.Enabled = false;
                rdioOldToNew.Enabled = false;
                rdioNewToOld.Enabled = false;
                chkApplyToAllContacts.Enabled = false;


                var res = this.outputFileDialog.ShowDialog();
                if (res == DialogResult.OK)
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine("Name,Mobile");
                    foreach (var entry in entries)
                    {
                        sb.AppendLine(entry.Text + "," + entry.Number);
                    }
                    System.IO.File.WriteAllText(this.outputFileDialog.FileName, sb.ToString(), Encoding.UTF8);
                    if (Common.IsEnglish) System.Windows.Forms.MessageBox.Show("Done successfully", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else System.Windows.Forms.MessageBox.Show("تم  بنجاح", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
            }
            btnOK.Enabled = true;
            btnConnect.Enabled = true;
            rdioOldToNew.Enabled = true;
            rdioNewToOld.Enabled = true;
            chkApplyToAllContacts.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            var res = this.inputFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // Stays true only while every entry is written.
                bool result = true;
                Cursor.Current = Cursors.WaitCursor;
                btnOK.Enabled = false;
                btnConnect.Enabled = false;
                rdioOldToNew.Enabled = false;
                rdioNewToOld.Enabled = false;
                chkApplyToAllContacts.Enabled = false;
                btnBackup.Enabled = false;

                try
                {
                    var lines = System.IO.File.ReadAllLines(this.inputFileDialog.FileName, Encoding.Default);
                    this.prgbarAutomaticUpdate.ProgressBar.Maximum = Math.Max(lines.Length - 1, 0);
                    if (Common.DeleteAllEntries())
                    {
                        if (Common.IsEnglish) lblStatusbar.Text = "Please wait...";
                        else lblStatusbar.Text = "جارى التحميل...";
                        for (int i = 1; i < lines.Length; i++)
                        {
                            string line = lines[i];
                            var items = line.Split(new char[] { ',', ';', '\t' });
                            if (items.Length < 2) continue;
                             items[0] = items[0].Trim();
                            items[1] = items[1].Trim();
                            string name;
                            if (items[0].StartsWith("\""))
                            {
                                name = items[0].Substring(1, items[0].Length - 2);
                            }
                            else
                            {
                                name = items[0];
                            }
                            if (items[1].StartsWith("\""))
                            {
                                items[1] = items[1].Substring(1, items[1].Length - 2);
                            }
                            var number = items[1];
                            var entry = new PhonebookEntry();
                            entry.Number = number;
                            entry.Text = name;
                            entry.Index = i;
                            entry.Type = 129;
                            result =  Common.UpdateSimEntry(i, entry, false) && result;
                            prgbarAutomaticUpdate.ProgressBar.Value += 1;
                        }
                        if (result)
                        {
                            if (Common.IsEnglish) System.Windows.Forms.MessageBox.Show("Done successfully", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else System.Windows.Forms.MessageBox.Show("تم  بنجاح", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                        }
                        if (Common.IsEnglish) lblStatusbar.Text = "Ready";
                        else lblStatusbar.Text = "مستعد";
                    }
                }
                catch (Exception ex)
                {
                    // A file that can't be read, or a line that can't be parsed, is reported and
                    // the screen is made usable again below.
                    Common.Log("Restore", ex);
                    if (Common.IsEnglish) System.Windows.Forms.MessageBox.Show("Unable to open file, please check if this file is in use.", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else System.Windows.Forms.MessageBox.Show("غير قادر على فتح الملف ، قد يكون هذا الملف قيد الاستخدام.", "Alridor Numbering Application", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                    if (Common.IsEnglish) lblStatusbar.Text = "Ready";
                    else lblStatusbar.Text = "مستعد";
                }
                prgbarAutomaticUpdate.ProgressBar.Value = 0;
                Cursor.Current = Cursors.Default;
                btnOK.Enabled = true;
                btnConnect.Enabled = true;
                rdioOldToNew.Enabled = true;
                rdioNewToOld.Enabled = true;
                chkApplyToAllContacts.Enabled = true;
                btnBackup.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var oldToNew = true;
            if (rdioNewToOld.Checked) oldToNew = false;
            else if (rdioOldToNew.Checked) oldToNew = true;
            if (chkAutomaticUpdate.Checked)
            {
                if (chkApplyToAllContacts.Checked)
                {
                    DialogResult result;
                    if (Common.IsEnglish) result = MessageBox.Show("Your phonebook contacts will be updated automatically are you sure that you want to continue?", "Alridor Numbering Application", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    else result = MessageBox.Show("سوف يتم تحديث دليل الهاتف تلقائيا، هل أنت متأكد أنك تريد المتابعة؟", "Alridor Numbering Application", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                    if (result == DialogResult.Yes)
                    {
                        this.btnConnect.Enabled = false;
                        this.btnOK.Enabled = false;
                        System.Threading.Thread parsingThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ParsePhonebookEntries));
                        parsingThread.Start();
                    }
                }
                else
                {
                    if (Common.AutomaticallyUpdateForm != null) Common.AutomaticallyUpdateForm.Dispose();
                    Common.AutomaticallyUpdateForm = new AutomaticallyUpdateForm(oldToNew);
                    Common.AutomaticallyUpdateForm.Show();
                    this.Hide();
                }
            }
            else
            {
                if (Common.ManualUpdateForm != null) Common.ManualUpdateForm.Dispose();
                Common.ManualUpdateForm = new ManualUpdateForm(oldToNew);
                Common.ManualUpdateForm.Show();
                this.Hide();
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (_allowAutomaticConnection)
            {
                if (Common.ConnectForm == null) Common.ConnectForm = new ConnectForm();
                Common.ConnectForm.Show();
                this.Hide();
            }
            else
            {
                if (Common.HelpForm == null) Common.HelpForm = new HelpForm();
                Common.HelpForm.Show();
                this.Hide();

            }
        }

        private void ChoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.ExitApplication(sender, e);
        }

        private void ChoiceForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                chkAutomaticUpdate.Enabled = chkAutomaticUpdate.Checked = chkApplyToAllContacts.Enabled = chkApplyToAllContacts.Checked = _allowAutomaticConnection;
            }
        }

        private void chkApplyToAllContacts_CheckedChanged(object sender, EventArgs e)
        {
            if (chkApplyToAllContacts.Checked)
            {
                if (Common.IsEnglish) this.btnOK.Text = "Convert";
                else this.btnOK.Text = "تعديل";
            }
            else
            {
                if (Common.IsEnglish) this.btnOK.Text = "Next";
                else this.btnOK.Text = "التالي";
            }
        }

        private void chkAutomaticUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutomaticUpdate.Checked)
            {
                this.chkApplyToAllContacts.Checked = true;
                this.chkApplyToAllContacts.Enabled = true;
            }
            else
            {
                this.chkApplyToAllContacts.Checked = false;
                this.chkApplyToAllContacts.Enabled = false;
            }
        }
        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnMin_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish) this.toolTipLanguage.Show("Minimize", this.btnMin);
            else this.toolTipLanguage.Show("تصغير", this.btnMin);

        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish) this.toolTipLanguage.Show("Close", this.btnClose);
            else this.toolTipLanguage.Show("إغلاق", this.btnClose);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool _isMouseDown;
        private System.Drawing.Point _location;
        private System.Drawing.Point _formLocation;

        public void ConnectForm_MouseDown(object sender, MouseEventArgs e)
        {
            this._isMouseDown = true;
            this._location = e.Location;
            this._formLocation = (sender as Form).Location;
        }

        public void ConnectForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isMouseDown)
            {
                int deltaX = e.X - _location.X;
                int deltaY = e.Y - _location.Y;
                this._formLocation = new System.Drawing.Point(_formLocation.X + deltaX, _formLocation.Y + deltaY);
                (sender as Form).Location = _formLocation;
            }
        }

        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            this._isMouseDown = false;
        }
        #endregion
    }
}
