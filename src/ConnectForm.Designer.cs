namespace BulkPhoneNumbersUpdater
{
    partial class ConnectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectForm));
            this.lblCOM = new System.Windows.Forms.Label();
            this.cmCom = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            this.chkViewConnected = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.btnRefresh2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAr = new System.Windows.Forms.PictureBox();
            this.btnEn = new System.Windows.Forms.PictureBox();
            this.toolTipLanguage = new System.Windows.Forms.ToolTip(this.components);
            this.btnBack = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.PictureBox();
            this.lblFooter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCOM
            // 
            resources.ApplyResources(this.lblCOM, "lblCOM");
            this.lblCOM.BackColor = System.Drawing.Color.Transparent;
            this.lblCOM.ForeColor = System.Drawing.Color.White;
            this.lblCOM.Name = "lblCOM";
            this.toolTipLanguage.SetToolTip(this.lblCOM, resources.GetString("lblCOM.ToolTip"));
            // 
            // cmCom
            // 
            resources.ApplyResources(this.cmCom, "cmCom");
            this.cmCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmCom.FormattingEnabled = true;
            this.cmCom.Name = "cmCom";
            this.toolTipLanguage.SetToolTip(this.cmCom, resources.GetString("cmCom.ToolTip"));
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.BackColor = System.Drawing.Color.FromArgb(95, 92, 92);
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Name = "btnConnect";
            this.toolTipLanguage.SetToolTip(this.btnConnect, resources.GetString("btnConnect.ToolTip"));
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnSkip
            // 
            resources.ApplyResources(this.btnSkip, "btnSkip");
            this.btnSkip.BackColor = System.Drawing.Color.FromArgb(95, 92, 92);
            this.btnSkip.FlatAppearance.BorderSize = 0;
            this.btnSkip.ForeColor = System.Drawing.Color.White;
            this.btnSkip.Name = "btnSkip";
            this.toolTipLanguage.SetToolTip(this.btnSkip, resources.GetString("btnSkip.ToolTip"));
            this.btnSkip.UseVisualStyleBackColor = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // chkViewConnected
            // 
            resources.ApplyResources(this.chkViewConnected, "chkViewConnected");
            this.chkViewConnected.Checked = true;
            this.chkViewConnected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkViewConnected.Name = "chkViewConnected";
            this.toolTipLanguage.SetToolTip(this.chkViewConnected, resources.GetString("chkViewConnected.ToolTip"));
            this.chkViewConnected.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.toolTipLanguage.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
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
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // btnRefresh2
            // 
            resources.ApplyResources(this.btnRefresh2, "btnRefresh2");
            this.btnRefresh2.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh2.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.refresh_icon_over;
            this.btnRefresh2.Name = "btnRefresh2";
            this.btnRefresh2.TabStop = false;
            this.toolTipLanguage.SetToolTip(this.btnRefresh2, resources.GetString("btnRefresh2.ToolTip"));
            this.btnRefresh2.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.btnAr, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEn, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipLanguage.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // btnAr
            // 
            resources.ApplyResources(this.btnAr, "btnAr");
            this.btnAr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAr.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.Ar_btn;
            this.btnAr.Name = "btnAr";
            this.btnAr.TabStop = false;
            this.toolTipLanguage.SetToolTip(this.btnAr, resources.GetString("btnAr.ToolTip"));
            this.btnAr.Click += new System.EventHandler(this.btnAr_Click);
            this.btnAr.MouseHover += new System.EventHandler(this.btnAr_MouseHover);
            // 
            // btnEn
            // 
            resources.ApplyResources(this.btnEn, "btnEn");
            this.btnEn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEn.Image = global::BulkPhoneNumbersUpdater.Properties.Resources.E_btn;
            this.btnEn.Name = "btnEn";
            this.btnEn.TabStop = false;
            this.toolTipLanguage.SetToolTip(this.btnEn, resources.GetString("btnEn.ToolTip"));
            this.btnEn.Click += new System.EventHandler(this.btnEn_Click);
            this.btnEn.MouseHover += new System.EventHandler(this.btnEn_MouseHover);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(95, 92, 92);
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.toolTipLanguage.SetToolTip(this.btnBack, resources.GetString("btnBack.ToolTip"));
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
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
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseHover += new System.EventHandler(this.btnMin_MouseHover);
            // 
            // lblFooter
            // 
            resources.ApplyResources(this.lblFooter, "lblFooter");
            this.lblFooter.BackColor = System.Drawing.Color.Transparent;
            this.lblFooter.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.lblFooter.Name = "lblFooter";
            this.toolTipLanguage.SetToolTip(this.lblFooter, resources.GetString("lblFooter.ToolTip"));
            // 
            // ConnectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BulkPhoneNumbersUpdater.Properties.Resources.small_screen_sharp;
            this.ControlBox = false;
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnRefresh2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkViewConnected);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCOM);
            this.Controls.Add(this.cmCom);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.toolTipLanguage.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectForm_FormClosing);
            this.Load += new System.EventHandler(this.ConnectForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCOM;
        private System.Windows.Forms.ComboBox cmCom;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnSkip;
        private System.Windows.Forms.CheckBox chkViewConnected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.PictureBox btnRefresh2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox btnAr;
        private System.Windows.Forms.PictureBox btnEn;
        private System.Windows.Forms.ToolTip toolTipLanguage;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.PictureBox btnMin;
        private System.Windows.Forms.Label lblFooter;
    }
}
