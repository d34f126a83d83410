/*
 * A borderless help step in the application's form sequence that shows short file-import
 * instructions in English or Arabic. It offers picture-box buttons for close and minimize with
 * localized tooltips, and Back and Next buttons. Back and Next create or reuse shared forms kept
 * on Common and hide this one. Closing it hands control to Common.ExitApplication. Because there
 * is no border, the form is moved with the same three-handler drag used by the default help form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace BulkPhoneNumbersUpdater
{
    public partial class HelpForm : Form
    {
        /// <summary>
        /// Releases the designer container, which holds the tooltip component, before base disposal
        /// releases the controls.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.label1 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.rtxtHelp = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.PictureBox();
            this.toolTipLanguage = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // rtxtHelp
            // 
            resources.ApplyResources(this.rtxtHelp, "rtxtHelp");
            this.rtxtHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtHelp.Name = "rtxtHelp";
            this.rtxtHelp.ReadOnly = true;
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
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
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
            // HelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BulkPhoneNumbersUpdater.Properties.Resources.main_sharp;            
            this.ControlBox = false;
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rtxtHelp);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelpForm_FormClosing);
            this.Shown += new System.EventHandler(this.HelpForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RichTextBox rtxtHelp;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.PictureBox btnMin;
        /// <summary>
        /// Tooltip shown on hover over the close and minimize images; it is owned by components and
        /// disposed along with it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipLanguage;
    }

    public partial class HelpForm : Form
    {
        /// <summary>
        /// Sets a short placeholder instruction right after the controls are built. Once the form
        /// is shown, the Shown handler overwrites it with the longer guide from WriteText.
        /// </summary>
        public HelpForm()
        {
            InitializeComponent();
            if (Common.IsEnglish)
            {
                rtxtHelp.Text = "to open a file click next \r\n then choose a file with extension CSV \r\n notice that this file shoudl be Encoded as UTF-8 ";
            }
            else
            {
                rtxtHelp.Text = " لفتح ملف يجب ضغط التالى \r\n ثم اختر ملف بامتداد CSV \r\n  على ان يكون ترميز الملف UTF-8";
            }
        }

        /// <summary>
        /// Moves forward to the shared choice form. It is created on first use with false passed to
        /// its constructor; if it already exists, only its AllowAutomaticConnection flag is
        /// cleared, so both paths reach the same setting.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Common.ChoiceForm == null)
            {
                Common.ChoiceForm = new ChoiceForm(false);
            }
            else
            {
                Common.ChoiceForm.AllowAutomaticConnection = false;
            }
            // The choice form is shown before this one is hidden, so a visible window stays on
            // screen throughout.
            Common.ChoiceForm.Show();
            // Hide instead of Close, so FormClosing, and with it Common.ExitApplication, is not
            // triggered and this instance can be shown again later.
            this.Hide();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The tooltip text follows Common.IsEnglish each time the cursor hovers, so it matches the
        /// current language.
        /// </summary>
        private void btnMin_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish)
            {
                toolTipLanguage.Show("Minimize", btnMin);
            }
            else
            {
                toolTipLanguage.Show("تصغير", btnMin);
            }
        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            if (Common.IsEnglish)
            {
                toolTipLanguage.Show("Close", btnClose);
            }
            else
            {
                toolTipLanguage.Show("إغلاق", btnClose);
            }
        }

        /// <summary>
        /// Close raises FormClosing, which passes control to Common.ExitApplication.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Drag state for the borderless form; it works the same way as the mouse handlers below
        /// and needs the order down, move, up.
        /// </summary>
        private bool _isMouseDown = false;
        private Point _location;
        private Point _formLocation;

        public void ConnectForm_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
            _location = e.Location;
            _formLocation = (sender as Form).Location;
        }
      
        public void ConnectForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                int x = e.X - _location.X;
                int y = e.Y - _location.Y;
                _formLocation = new Point(_formLocation.X + x, _formLocation.Y + y);
                (sender as Form).Location = _formLocation;
            }
        }
        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }

        /// <summary>
        /// Runs on every close of this form, including the close image, and passes the same sender
        /// and arguments to Common.ExitApplication. Leaving through Back or Next hides the form and
        /// does not reach this handler.
        /// </summary>
        private void HelpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.ExitApplication(sender, e);
        }

        /// <summary>
        /// Returns to the shared welcome form, creating it only if Common has none yet, then hides
        /// this form. Same pattern as Next.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (Common.WelcomeForm == null)
            {
                Common.WelcomeForm = new WelcomeForm();
            }
            Common.WelcomeForm.Show();
            this.Hide();
        }

        private void HelpForm_Shown(object sender, EventArgs e)
        {
            WriteText();
        }
        /// <summary>
        /// Builds the language-specific step list, a few numbered import steps plus a pointer to
        /// the fuller help, and replaces the text box content with it. It runs only from Shown, so
        /// it happens once per instance.
        /// </summary>
        private void WriteText()
        {
            if (Common.IsEnglish)
            {
                StringBuilder str = new StringBuilder();
                str.AppendLine("WELCOME TO ALRIDOR NUMBERING APPLICATION");
                str.AppendLine();
                str.AppendLine("For making a Conversion, please follow the following steps:");
                str.AppendLine();
                str.AppendLine("1. Run Alridor Desktop Numbering application.");
                str.AppendLine("2. Choose “import from file” then press next.");
                str.AppendLine("3. Select “Convert to new numbers format” to update your contacts’ numbers with the new format. OR Select “Convert to Old numbers format” to revert your contacts’ numbers to the old format then “Ok”.");
                str.AppendLine("4. choose the saved file which is originally extracted from SIM Card Reader / CSV file, then press “Open”.");
                str.AppendLine("5. A new window with the mobile details appear with the option to “select all contact” or select the desired contacts for conversion , then press save and select file type as the original type imported.");
                str.AppendLine("6. Delete old contacts from your SIM then import the converted numbers back to your SIM.");
                str.AppendLine();
                str.AppendLine("Please refer to the Help For More Details .. ");
                rtxtHelp.Text = str.ToString();
            }
            else
            {
                StringBuilder str = new StringBuilder();
                str.AppendLine("مرحباً بكم فى Alridor Numbering System");
                str.AppendLine();
                str.AppendLine("للتحويل، يرجى اتباع الخطوات التالية:");
                str.AppendLine();
                str.AppendLine("1. تشغيل برنامج Alridor Numbering System.");
                str.AppendLine("2. اختر \"تحميل ملف الأسماء\" ثم اضغط \"التالى\".");
                str.AppendLine("3. اختر \"تعديل قائمة الأسماء إلى نظام الترقيم الجديد\" لتحديث الأرقام الخاصة بك من النظام القديم إلى النظام الجديد، أو اختر \"تعديل قائمة الأرقام إلى نظام الترقيم القديم\" لإعادة الأرقام الخاصة بك من النظام الجديد إلى النظام القديم ثم اضغط \"موافق\".");
                str.AppendLine("4. اختر الملف المراد تحويله الذى هو فى الأصل مستخرج من الشريحة الخاصة بك أو ملف بامتداد CSV أو TXT ثم اضغط على \"فتح\".");
                str.AppendLine("5. سوف تفتح نافذة جديدة بها تفاصيل الموبايل مع إمكانية \"اختيار جميع الأرقام\" أو اختيار أرقام محددة للتحويل، ثم اضغط على \"حفظ\" واختر امتداد الملف مثل امتداد الملف الأصلى.");
                str.AppendLine("6. قم بحذف الأرقام القديمة من الشريحة الخاصة بك، ثم قم باستيراد الأرقام الجديدة المعدلة إلى الشريحة مرة أخرى.");
                str.AppendLine();
                str.AppendLine("يرجى الرجوع إلى التعليمات للحصول على مزيد من التفاصيل...");
                rtxtHelp.Text = str.ToString();
            }
        }
    }
}
