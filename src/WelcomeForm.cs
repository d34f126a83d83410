using System;
using System.Drawing;
using System.Windows.Forms;

namespace BulkPhoneNumbersUpdater
{
    public partial class WelcomeForm : Form
    {
        /// <summary>
        /// defines the start of the mouse is down 
        /// </summary>
        private bool _isMouseDown;

        /// <summary>
        /// mouse location in x and y coordinates
        /// </summary>
        private Point _location;

        /// <summary>
        /// form location in x and y coordinates
        /// </summary>
        private Point _formLocation;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelcomeForm"/> class.
        /// </summary>
        public WelcomeForm()
        {
            InitializeComponent();
            if (!Common.IsEnglish)
            {
                label1.Text = "مرحباً بكم فى Alridor Numbering Application";
                btnUsingModems.Text = "استخدام المودم";
                btnImportFromFile.Text = "تحميل من ملف";
                btnHelp.Text = "التعليمات";
            }
        }

        /// <summary>
        /// Go to the connect screen to use a modem
        /// </summary>
        /// <param name="sender">Button fires the event</param>
        /// <param name="e">event argument</param>
        private void btnUsingModems_Click(object sender, EventArgs e)
        {
            // The connect form is shared through Common and created once. This form is hidden,
            // not closed, because closing it runs Common.ExitApplication.
            if (Common.ConnectForm == null)
            {
                Common.ConnectForm = new ConnectForm();
            }

            Common.ConnectForm.Show();
            this.Hide();
        }

        /// <summary>
        /// Go to the help of importing contacts from a file
        /// </summary>
        /// <param name="sender">Button fires the event</param>
        /// <param name="e">event argument</param>
        private void btnImportFromFile_Click(object sender, EventArgs e)
        {
            if (Common.HelpForm == null)
            {
                Common.HelpForm = new HelpForm();
            }

            Common.HelpForm.Show();
            this.Hide();
        }

        /// <summary>
        /// Show the full help
        /// </summary>
        /// <param name="sender">Button fires the event</param>
        /// <param name="e">event argument</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            new DefaultHelpForm().Show();
        }

        private void WelcomeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.ExitApplication(sender, e);
        }

        /// <summary>
        /// close the form on click the close button
        /// </summary>
        /// <param name="sender">fired object</param>
        /// <param name="e">event arguments</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimize the application
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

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

        #region "Move the form with mouse down and move"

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
                var x = e.X - _location.X;
                var y = e.Y - _location.Y;
                _formLocation = new Point(_formLocation.X + x, _formLocation.Y + y);
                (sender as Form).Location = _formLocation;
            }
        }

        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }

        #endregion
    }
}
