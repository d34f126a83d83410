/*
 * A pop-up help window that shows a long, fixed usage guide in English or Arabic and closes when
 * its only button is pressed. The form has no control box or maximize and minimize buttons, so it
 * is moved by dragging its own surface. The drag uses three mouse handlers that share a pressed
 * flag and two saved points, and they must fire in the order down, move, up. The guide text is not
 * set when the form is built; it is written into a read-only RichTextBox from the Shown handler.
 * Links in that text are opened through the shell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BulkPhoneNumbersUpdater.Properties;

namespace BulkPhoneNumbersUpdater
{
    public partial class DefaultHelpForm : Form
    {
        /// <summary>
        /// Standard designer disposal: when called from Dispose() rather than a finalizer, the
        /// designer's component container is released before the base form disposes its controls.
        /// InitializeComponent here never assigns components, so the null check makes this step do
        /// nothing and only base disposal runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultHelpForm));
            this.label1 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.rtxtHelp = new System.Windows.Forms.RichTextBox();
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
            this.rtxtHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtxtHelp, "rtxtHelp");
            this.rtxtHelp.Name = "rtxtHelp";
            this.rtxtHelp.ReadOnly = true;
            this.rtxtHelp.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtxtHelp_LinkClicked);
            // 
            // DefaultHelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BulkPhoneNumbersUpdater.Properties.Resources.main_sharp;
            this.ControlBox = false;
            this.Controls.Add(this.rtxtHelp);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultHelpForm";
            this.Shown += new System.EventHandler(this.DefaultHelpForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConnectForm_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for non-control components such as tooltips or timers; it stays null in this
        /// form because the designer creates none.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RichTextBox rtxtHelp;
    }

    public partial class DefaultHelpForm : Form
    {
        /// <summary>
        /// Only builds the controls; the help text is filled in later by the Shown handler, so the
        /// text box is empty until the form is first displayed.
        /// </summary>
        public DefaultHelpForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// True between a mouse-down and the next mouse-up on the form surface; while it is false,
        /// mouse moves are ignored. Only the form itself raises these events, so pressing on the
        /// label, button or text box does not start a drag.
        /// </summary>
        private bool _isMouseDown = false;
        /// <summary>
        /// Point under the cursor when the button went down, in the form's client coordinates;
        /// every later move is measured against this grab point.
        /// </summary>
        private Point _location;
        /// <summary>
        /// Screen position the form is being moved to; it is seeded from the form's Location on
        /// mouse-down and then shifted by each move's offset.
        /// </summary>
        private Point _formLocation;

        /// <summary>
        /// Starts a drag by saving where inside the form the user grabbed it and where the form
        /// was. The handler is attached to the form's own MouseDown, so sender is this form and the
        /// cast yields it.
        /// </summary>
        public void ConnectForm_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
            _location = e.Location;
            _formLocation = (sender as Form).Location;
        }

        /// <summary>
        /// Drags the form so the grab point stays under the cursor. Because the form moves with the
        /// cursor, the cursor's client position returns to the grab point after each step, so each
        /// event only adds the movement since the last one. Example: grabbed at (10,10) with the
        /// form at (100,100); the next move reports (15,12), giving an offset of (5,2) and a new
        /// location of (105,102), after which the cursor is again at (10,10) inside the form.
        /// </summary>
        public void ConnectForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                // Offset of the cursor from the grab point, both in client coordinates; it is zero
                // when the cursor has not moved relative to the form.
                int x = e.X - _location.X;
                int y = e.Y - _location.Y;
                // Builds on the stored location rather than re-reading Location, so the running
                // total of offsets decides where the form ends up.
                _formLocation = new Point(_formLocation.X + x, _formLocation.Y + y);
                (sender as Form).Location = _formLocation;
            }
        }
        /// <summary>
        /// Ends the drag. Later moves change nothing until the next mouse-down records a fresh grab
        /// point.
        /// </summary>
        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }


        /// <summary>
        /// The only way this form closes itself, since the control box is hidden. It closes the
        /// window and does nothing else.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Raised when the user clicks text that the RichTextBox treats as a link. The link text is
        /// handed to Process.Start, which asks the shell to open it with its associated program,
        /// normally the default web browser for an address.
        /// </summary>
        private void rtxtHelp_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }
        /// <summary>
        /// Replaces the whole help text with one of two fixed guides, chosen by Common.IsEnglish
        /// when this runs. Each guide is built line by line with AppendLine, so every entry,
        /// including the blank separators, ends in a line break. Assigning Text overwrites whatever
        /// the box held before.
        /// </summary>
        private void WriteText()
        {
            // The language is read once here, so a later change of Common.IsEnglish only shows up
            // if WriteText runs again.
            if (Common.IsEnglish)
            {
                // English guide: the purpose, the requirements, how to convert all or only some
                // contacts through a modem, the supported and unsupported devices, the
                // import-from-file steps, and a closing note advising a backup.
                StringBuilder str = new StringBuilder();
                str.AppendLine("WELCOME TO ALRIDOR!");
                str.AppendLine();
                str.AppendLine("Thank you for using Alridor Numbering Application for Desktop. Our Application shall help you to update your SIM contacts to the new numbering format communicated by NTRA at Egypt.");
                str.AppendLine();
                str.AppendLine("ABOUT ALRIDOR NUMBERING DESKTOP APPLICATION");
                str.AppendLine();
                str.AppendLine("Make sure you have the following installed on your computer device in order to use the application:");
                str.AppendLine("1. Alridor USB Modem (Huawei / ZTE) with its software installed on the Computer OR SIM Card Reader with its own installed software.");
                str.AppendLine("2. Microsoft® Windows 7, Windows Vista, Windows XP");
                str.AppendLine("3. Installed \".NET\" framework 3.0  http://www.microsoft.com/download/en/details.aspx?id=31");
                str.AppendLine();
                str.AppendLine("ABOUT “USING MODEMS”");
                str.AppendLine();
                str.AppendLine("\"Using Modems\" option will be valid upon the availability of Alridor USB modem (Huawei / ZTE) and that will automate the steps of extracting your contacts from SIM Card.");
                str.AppendLine();
                str.AppendLine("For making a Conversion to All contacts, please follow the following steps:");
                str.AppendLine("1. Insert your SIM card into the USB modem.");
                str.AppendLine("2. Plug the USB modem into the laptop");
                str.AppendLine("3. Run Alridor Desktop Numbering application.");
                str.AppendLine("4. Choose the \"Using a modem\" option");
                str.AppendLine("5. Choose the USB from the drop down menu of available Modems in Alridor Desktop Numbering application.");
                str.AppendLine("6. Check to select “Apply to all contacts” in order to update all mobile numbers saved in the SIM card.");
                str.AppendLine("7. Select “Convert to new numbers format” to update all your contacts’ numbers with the new format. OR Select “Convert to Old numbers format” to revert all your contacts’ numbers to the old format.");
                str.AppendLine("8. Press Convert for saving modifications.");
                str.AppendLine();
                str.AppendLine("For making a Conversion with contacts Selection, please follow the following steps:");
                str.AppendLine("1. Insert your SIM card into the USB modem.");
                str.AppendLine("2. Plug the USB modem into the laptop");
                str.AppendLine("3. Run Alridor Desktop Numbering application.");
                str.AppendLine("4. Choose the “Using modems” option");
                str.AppendLine("5. Choose the USB from the drop down menu of Modems available in Alridor Desktop Numbering application.");
                str.AppendLine("6. Uncheck to select “Apply to all contacts” in order to have manual selection for the mobile numbers saved in the SIM card.");
                str.AppendLine("7. Select “Convert to new numbers format” to update your contacts’ numbers with the new format. OR select “Convert to OLd numbers format” to revert your contacts’ numbers to the old format, then press Next");
                str.AppendLine("8. A new window with the mobile details appear with the option to “select all contact” or select the desired contacts for conversion , then press Ok for saving.");
                str.AppendLine();
                str.AppendLine("IMPORTANT:");
                str.AppendLine();
                str.AppendLine("1. For ZTE modems, please update the dash- board by downloading the software from the following link: http://operator.example/portal_en/faq/faq_page.htm");
                str.AppendLine("2. For Unsupported USB models please use the manual conversion (Import from File) steps to update your contacts. Ex:Huawei E153");
                str.AppendLine();
                str.AppendLine("(Auto/Manual) supported USB Modems:");
                str.AppendLine("- USB Modem Huawei E1550 with White Box ");
                str.AppendLine("- USB Modem Model MF100 (HSDPA/WCDMA 2100 MHz)");
                str.AppendLine("- USB Modem ZTE MF 180");
                str.AppendLine("- USB Modem ZTE MF 180 S");
                str.AppendLine("- USB Modem ZTE MF 180 S Black HSDPA (Hardware Locked)");
                str.AppendLine("- USB Modem ZTE MF 180 S White HSDPA(Hardware Locked)");
                str.AppendLine("- USB Modem ZTE MF 190 Black HSUPA (Hardware Locked)");
                str.AppendLine("- USB Modem Huawei E180 (HSDPA 7.2/HSUPA 5.76M Stick USB Modem)");
                str.AppendLine("- Huawei HSUPA USB Modem E2010");
                str.AppendLine("- USB Modem Huawei E1820 HSPA+");
                str.AppendLine();
                str.AppendLine("(Manual) supported USB Modems ");
                str.AppendLine("- USB Modem Huawei E153");
                str.AppendLine("- USB Huawei I-  Modem IMO E5830");
                str.AppendLine("- Sim Reader");
                str.AppendLine();
                str.AppendLine("Unsupported USB Modems ");
                str.AppendLine("- USB Modem Model MF626 (HSDPA/WCDMA)");
                str.AppendLine();
                str.AppendLine("ABOUT “IMPORT FROM FILE”");
                str.AppendLine();
                str.AppendLine("Using “Import from File” option will be valid upon the availability of SIM Card Reader OR CSV file with the contacts list.");
                str.AppendLine();
                str.AppendLine("For making a Conversion, please follow the following steps:");
                str.AppendLine("1. Run Alridor Desktop Numbering application.");
                str.AppendLine("2. Choose “import from file” then press next.");
                str.AppendLine("3. Select “Convert to new numbers format” to update your contacts’ numbers with the new format. OR Select “Convert to Old numbers format” to revert your contacts’ numbers to the old format then press Ok.");
                str.AppendLine("4. Press “Open” and choose the saved file which is originally extracted from SIM Card Reader / CSV file.");
                str.AppendLine("5. A new window with the mobile details appear with the option to “select all contact” or select the desired contacts for conversion , then press save and select file type as the original type imported.");
                str.AppendLine("6. Delete old contacts from your SIM then import the converted numbers back to your SIM.");
                str.AppendLine();
                str.AppendLine("IMPORTANT:");
                str.AppendLine();
                str.AppendLine("Making a backup from your contacts is recommended, for more details on backing up your contacts please refer to your mobile handset manual guide");  
                // The box is read-only, so this assignment is the only place its content is set;
                // setting Text drops any earlier formatting.
                rtxtHelp.Text = str.ToString();
            }
            else
            {
                // Arabic guide with the same sections in the same order as the English one. The
                // device model names are left in Latin script.
                StringBuilder str = new StringBuilder();
                str.AppendLine("مرحبا بكم في اتصالات!");
                str.AppendLine("شكرا لكم لاستخدام Alridor Numbering Application. تطبيقنا سوف يساعدك لتحديث بيانات SIM إلى تنسيق الترقيم الجديد المرسلة بواسطة NTRA في مصر.");
                str.AppendLine();
                str.AppendLine("عن Alridor Numbering Application");
                str.AppendLine("تأكد أن لديك البرامج المثبتة التالية على حاسوبك لكي تتمكن من استخدام التطبيق :");
                str.AppendLine("1. اتصالات USB مودم (Huawei  / ZTE) مع برنامجها المثبت على حاسوبك أو قارئ بطاقة SIM مع برنامجه المثبت.");
                str.AppendLine("2. مايكروسوفت ® ويندوز 7 ، ويندوز Vista ، ويندوز XP");
                str.AppendLine("3. تثبيت   http://www.microsoft.com/download/en/details.aspx?id=31 .NET Framework 3.0 "); 	       
                str.AppendLine();
                str.AppendLine("عن  \"استخدام  المودم\"");
                str.AppendLine("\"إستخدام  المودم\" سيكون فعالا طالما توافر اتصالات USB مودم (Huawei/ ZTE ( وسوف يعمل بطريقة تلقائية على استخراج الأسماء من بطاقة SIM.");
                str.AppendLine();
                str.AppendLine("لتحويل  كافة الأسماء ، يرجى اتباع الخطوات التالية :");
                str.AppendLine();
                str.AppendLine("1. إدراج بطاقة SIM في USB مودم.");
                str.AppendLine("2. توصيل USB مودم  في الحاسب المحمول.");
                str.AppendLine("3. تشغيل Alridor Numbering Application.");
                str.AppendLine("4. اختيار\" استخدام  المودم\".");
                str.AppendLine("5. اختر USB من قائمة أجهزة المودم المتوفرة فى Alridor Numbering Application .");
                str.AppendLine("6. حدد الاختيار \"تعديل كل الارقام\"  من أجل تحديث كافة أرقام الهاتف المحفوظه في بطاقة SIM.");
                str.AppendLine("7. اختر \"تحويل إلى تنسيق الترقيم الجديد\"  لتحديث كافة البيانات الى الترقيم الجديد أو اختر \"تحويل إلى تنسيق الترقيم القديم\"  لتحديث كافة البيانات الى الترقيم القديم.");
                str.AppendLine("8. اضغط على\"تعديل\" لحفظ التعديلات.");
                str.AppendLine();
                str.AppendLine("لتحويل البيانات مع اختيار الأسماء ، يرجى اتباع الخطوات التالية : ");
                str.AppendLine("1. إدراج بطاقة SIM في USB مودم.");
                str.AppendLine("2. توصيل USB مودم  في الحاسب المحمول.");
                str.AppendLine("3. تشغيل   .Alridor Numbering Application ");
                str.AppendLine("4. اختيار \"إستخدام  المودم\"");
                str.AppendLine("5. اختر USB من قائمة \"المودم المتاحة\"  فى Alridor Numbering Application .");
                str.AppendLine("6. إلغاء تحديد \" تعديل كل الارقام\"  لكى يكون اختيار ارقام الهواتف المحفوظه في بطاقة SIM يدويا.");
                str.AppendLine("7. اختر \"تحويل إلى تنسيق الترقيم الجديد\"  لتحديث كافة البيانات الى الترقيم الجديد .او اختر \"تحويل إلى تنسيق الترقيم القديم\"  لتحديث كافة البيانات الى الترقيم القديم. ثم اضغط \"التالى\".");
                str.AppendLine("8. ستظهر تفاصيل الهاتف في  نافذة جديدة مع خيار \"اختر الكل \" أو حدد الأسماء المطلوبة للتحويل ، ثم اضغط موافق للحفظ");
                str.AppendLine();
                str.AppendLine("هام :");
                str.AppendLine("1. أجهزة المودم ZTE  ، يرجى تحديث dash- board عن طريق تحميل البرنامج من الرابط التالي: http://operator.example/portal_ar/faq_ar/faq_page_ar.htm");
                str.AppendLine("2. أجهزة USB مودم الغير معتمدة الرجاء استخدام التحويل اليدوي (تحميل من ملف)  لتحديث البيانات الخاصة بك. مثل :  Huawei E153");
                str.AppendLine();
                str.AppendLine("المودم المعتمدة (اوتوماتيكى/يدوى):");
                str.AppendLine("- USB Modem Huawei E1550 with White Box ");
                str.AppendLine("- USB Modem Model MF100 (HSDPA/WCDMA 2100 MHz)");
                str.AppendLine("- USB Modem ZTE MF 180");
                str.AppendLine("- USB Modem ZTE MF 180 S");
                str.AppendLine("- USB Modem ZTE MF 180 S Black HSDPA (Hardware Locked)");
                str.AppendLine("- USB Modem ZTE MF 180 S White HSDPA(Hardware Locked)");
                str.AppendLine("- USB Modem ZTE MF 190 Black HSUPA (Hardware Locked)");
                str.AppendLine("- USB Modem Huawei E180 (HSDPA 7.2/HSUPA 5.76M Stick USB Modem)");
                str.AppendLine("- Huawei HSUPA USB Modem E2010");
                str.AppendLine("- USB Modem Huawei E1820 HSPA+");
                str.AppendLine();
                str.AppendLine("المودم المعتمدة (يدوى):");
                str.AppendLine("- USB Modem Huawei E153");
                str.AppendLine("- USB Huawei I-  Modem IMO E5830");
                str.AppendLine("- Sim Reader");
                str.AppendLine();
                str.AppendLine("المودم الغير معتمدة:");
                str.AppendLine("- USB Modem Model MF626 (HSDPA/WCDMA)");
                str.AppendLine();
                str.AppendLine("حول \" تحميل من ملف\"");
                str.AppendLine("إستخدام خيار “تحميل من ملف”  سيكون فعال طالما توافرت بطاقة SIM القارئ أو ملف CSV مع قائمة الأسماء.");
                str.AppendLine();
                str.AppendLine("للتحويل، يرجى اتباع الخطوات التالية :");
                str.AppendLine("1. تشغيل  .Alridor Numbering Application");
                str.AppendLine("2. اختيار \" تحميل من ملف\" ثم اضغط التالي.");
                str.AppendLine("3. اختر \"تحويل إلى تنسيق الترقيم الجديد\"  لتحديث كافة البيانات الى الترقيم الجديد .او اختر \"تحويل إلى تنسيق الترقيم القديم\"  لتحديث كافة البيانات الى الترقيم القديم. ثم اضغط \"التالي\".");
                str.AppendLine("4. اضغط على \"فتح ملف\" واختر  الملف المحفوظ المستخرج في الأصل من قارئ بطاقة SIM  / ملف  CSV.");
                str.AppendLine("5. ستظهر تفاصيل الهاتف في  نافذة جديدة مع خيار \"اختر الكل \" أو حدد الأسماء المطلوبة للتحويل ، ثم اضغط موافق و اختر الامتداد المطابق للملف الأصلي.");
                str.AppendLine("6. احذف البيانات القديمة من بطاقة SIM ثم قم باستيراد الأرقام المعدلة مرة أخرى إلى بطاقة SIM.");
                str.AppendLine();
                str.AppendLine("هام :");
                str.AppendLine("يفضل عمل نسخة احتياطية  من  البيانات الخاصة بك، لمزيد من التفاصيل حول النسخه الاحتياطيه لبياناتك ، يرجى الرجوع إلى  دليل الهاتف المحمول الخاص بك .");      
                // Same single assignment as the English branch, so both languages replace the
                // content completely.
                rtxtHelp.Text = str.ToString();
            }
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed, so the guide is written once
        /// per form instance. Hiding and re-showing the same instance keeps the old text, even if
        /// the language has changed in the meantime.
        /// </summary>
        private void DefaultHelpForm_Shown(object sender, EventArgs e)
        {
            WriteText();
        }
    }
}
