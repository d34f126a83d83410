namespace BulkPhoneNumbersUpdater
{
    partial class AutomaticallyUpdateForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomaticallyUpdateForm));
            this.grdPhones = new System.Windows.Forms.DataGridView();
            this.IsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewPhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chk_SelectAll = new System.Windows.Forms.CheckBox();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblTotalConvertContacts = new System.Windows.Forms.Label();
            this.lblTotalContacts = new System.Windows.Forms.Label();
            this.lblHeaderTotalConvertedContacts = new System.Windows.Forms.Label();
            this.lblHeaderTotalContacts = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnMin = new System.Windows.Forms.PictureBox();
            this.toolTipLanguage = new System.Windows.Forms.ToolTip(this.components);
            this.lblConversionDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdPhones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPhones
            // 
            this.grdPhones.AllowUserToAddRows = false;
            this.grdPhones.AllowUserToDeleteRows = false;
            this.grdPhones.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.grdPhones.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdPhones.AutoGenerateColumns = false;
            this.grdPhones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPhones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsSelected,
            this.nameDataGridViewTextBoxColumn,
            this.phoneNumberDataGridViewTextBoxColumn,
            this.NewPhoneNumber});
            this.grdPhones.DataSource = this.contactBindingSource;
            resources.ApplyResources(this.grdPhones, "grdPhones");
            this.grdPhones.MultiSelect = false;
            this.grdPhones.Name = "grdPhones";
            this.grdPhones.RowHeadersVisible = false;
            this.grdPhones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPhones.ShowEditingIcon = false;
            // 
            // IsSelected
            // 
            this.IsSelected.DataPropertyName = "IsSelected";
            this.IsSelected.FalseValue = "false";
            resources.ApplyResources(this.IsSelected, "IsSelected");
            this.IsSelected.Name = "IsSelected";
            this.IsSelected.TrueValue = "true";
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
            // NewPhoneNumber
            // 
            this.NewPhoneNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NewPhoneNumber.DataPropertyName = "NewPhoneNumber";
            resources.ApplyResources(this.NewPhoneNumber, "NewPhoneNumber");
            this.NewPhoneNumber.Name = "NewPhoneNumber";
            this.NewPhoneNumber.ReadOnly = true;
            // 
            // contactBindingSource
            // 
            this.contactBindingSource.DataSource = typeof(BulkPhoneNumbersUpdater.Contact);
            // 
            // chk_SelectAll
            // 
            resources.ApplyResources(this.chk_SelectAll, "chk_SelectAll");
            this.chk_SelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_SelectAll.Name = "chk_SelectAll";
            this.chk_SelectAll.UseVisualStyleBackColor = false;
            this.chk_SelectAll.CheckedChanged += new System.EventHandler(this.chk_SelectAll_CheckedChanged);
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnOptions.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.btnOptions.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.ForeColor = System.Drawing.Color.White;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnOk.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTotalConvertContacts
            // 
            resources.ApplyResources(this.lblTotalConvertContacts, "lblTotalConvertContacts");
            this.lblTotalConvertContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalConvertContacts.Name = "lblTotalConvertContacts";
            // 
            // lblTotalContacts
            // 
            resources.ApplyResources(this.lblTotalContacts, "lblTotalContacts");
            this.lblTotalContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalContacts.Name = "lblTotalContacts";
            // 
            // lblHeaderTotalConvertedContacts
            // 
            resources.ApplyResources(this.lblHeaderTotalConvertedContacts, "lblHeaderTotalConvertedContacts");
            this.lblHeaderTotalConvertedContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderTotalConvertedContacts.Name = "lblHeaderTotalConvertedContacts";
            // 
            // lblHeaderTotalContacts
            // 
            resources.ApplyResources(this.lblHeaderTotalContacts, "lblHeaderTotalContacts");
            this.lblHeaderTotalContacts.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderTotalContacts.Name = "lblHeaderTotalContacts";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Black;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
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
            // lblConversionDescription
            // 
            resources.ApplyResources(this.lblConversionDescription, "lblConversionDescription");
            this.lblConversionDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblConversionDescription.ForeColor = System.Drawing.Color.White;
            this.lblConversionDescription.Name = "lblConversionDescription";
            // 
            // AutomaticallyUpdateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblConversionDescription);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTotalConvertContacts);
            this.Controls.Add(this.lblTotalContacts);
            this.Controls.Add(this.lblHeaderTotalConvertedContacts);
            this.Controls.Add(this.lblHeaderTotalContacts);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.chk_SelectAll);
            this.Controls.Add(this.grdPhones);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutomaticallyUpdateForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutomaticallyUpdateForm_FormClosing);
            this.Load += new System.EventHandler(this.AutomaticallyUpdateForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.grdPhones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource contactBindingSource;
        private System.Windows.Forms.DataGridView grdPhones;
        private System.Windows.Forms.CheckBox chk_SelectAll;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblTotalConvertContacts;
        private System.Windows.Forms.Label lblTotalContacts;
        private System.Windows.Forms.Label lblHeaderTotalConvertedContacts;
        private System.Windows.Forms.Label lblHeaderTotalContacts;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewPhoneNumber;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.PictureBox btnMin;
        private System.Windows.Forms.ToolTip toolTipLanguage;
        private System.Windows.Forms.Label lblConversionDescription;
    }
}
