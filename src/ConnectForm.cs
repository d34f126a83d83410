using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using GsmComm.GsmCommunication;
using BulkPhoneNumbersUpdater.Properties;

namespace BulkPhoneNumbersUpdater
{
    public partial class ConnectForm : Form
    {
        /// <summary>
        /// GSM communication object used to talk to the modem
        /// </summary>
        private GsmCommMain _comm;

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
        /// Initializes a new instance of the <see cref="ConnectForm"/> class.
        /// </summary>
        public ConnectForm()
        {
            InitializeComponent();

            // Only the button for the other language is shown. A stored value other than "Ar" or
            // "En" leaves both buttons at their designer visibility.
            if (Settings.Default.Language == "Ar")
            {
                btnAr.Visible = false;
                btnEn.Visible = true;
            }
            else if (Settings.Default.Language == "En")
            {
                btnAr.Visible = true;
                btnEn.Visible = false;
            }

        }

        /// <summary>
        /// Load all available modems connected to the PC and keep only the modems that are in the configured modems list
        /// </summary>
        private void LoadAvailableModems()
        {
            try
            {
                String[] excludedUsbModems = null;

                // When the UsbModems setting is absent the list stays null and no name filter is
                // applied.
                if (ConfigurationManager.AppSettings["UsbModems"] != null)
                {
                    string modems = ConfigurationManager.AppSettings["UsbModems"];
                    // Split keeps empty entries, so a value such as "A;" yields "A" and "". An
                    // empty entry is contained in every name and therefore lets every connected
                    // modem through.
                    excludedUsbModems = modems.Split(';');
                }

                // Set the Cursor to the Hourglass (until you return from this subroutine)
                Cursor.Current = Cursors.WaitCursor;

                List<ModemDevice> SerialPorts = new List<ModemDevice>();
                ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * from Win32_POTSModem");
                ManagementObjectCollection moc = mos.Get();
                foreach (ManagementObject mo in moc)
                {
                    // the condition is for checking if the modem is connected or not
                    if (chkViewConnected.Checked)
                    {
                        // With the checkbox ticked, only devices whose WMI Status is exactly "OK"
                        // are listed. Others are skipped even if they match the configured list.
                        if (mo["Status"].ToString() == "OK")
                        {
                            ModemDevice device = new ModemDevice();

                            device.Name = mo["Name"].ToString();
                            device.Port = mo["AttachedTo"].ToString();

                            // add modem if all excluded modems is empty
                            if (excludedUsbModems == null || excludedUsbModems.Length == 0)
                            {
                                SerialPorts.Add(device);
                            }
                            else // check if the modem in excluded list or not
                            {
                                foreach (string excludedUsbModem in excludedUsbModems)
                                {
                                    // A modem is kept when its name contains any configured entry,
                                    // compared case-insensitively as a substring, so "huawei"
                                    // matches "HUAWEI Mobile Connect - Modem". The first match
                                    // adds the device and the break stops it being added twice.
                                    if (device.Name.ToLower().Contains(excludedUsbModem.ToLower()) && !string.IsNullOrEmpty(device.Name))
                                    {
                                        SerialPorts.Add(device);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // add all modems that have been connected before
                        ModemDevice device = new ModemDevice();
                        device.Name = mo["Name"].ToString();
                        device.Port = mo["AttachedTo"].ToString();
                        SerialPorts.Add(device);
                    }
                }

                mos.Dispose();
                moc.Dispose();

                // DisplayMember and ValueMember are set before DataSource, so the combo shows Name
                // and SelectedValue returns Port. btnConnect_Click relies on that when it passes
                // SelectedValue as the port name.
                cmCom.DisplayMember = "Name";
                cmCom.ValueMember = "Port";

                cmCom.DataSource = SerialPorts;

                // select the first modem by default in case of more than one modem
                if (SerialPorts.Count > 0)
                {
                    cmCom.SelectedIndex = 0;
                    btnConnect.Enabled = true;
                }
                else
                    btnConnect.Enabled = false;

                //restore Cursor to normal
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure, including a WMI property that is null, is only logged. The list and
                // the button keep their previous state, and the wait cursor is not reset on this
                // path.
                Common.Log("Load Available Modems", ex);
            }
        }

        #region "GSM Event Handler"

        private delegate void ConnectedHandler(bool connected);


        void OnPhoneConnectionChange(bool connected)
        {

        }

        void comm_PhoneConnected(object sender, EventArgs e)
        {
            ConnectedHandler write = OnPhoneConnectionChange;
            // Invoke runs the handler on the thread that owns the form and blocks the caller until
            // it returns.
            Invoke(write, true);
        }


        void comm_PhoneDisconnected(object sender, EventArgs e)
        {
            ConnectedHandler write = OnPhoneConnectionChange;
            Invoke(write, false);
        }
        #endregion

        /// <summary>
        /// Occurs when the connect form load
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void ConnectForm_Load(object sender, EventArgs e)
        {
            Common.ConnectForm = this;

            LoadAvailableModems();
        }

        /// <summary>
        /// Connect to GSM modem if available (serial port)
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Set the Cursor to the Hourglass (until you return from this subroutine)
                Cursor.Current = Cursors.WaitCursor;

                // The communication object is shared through Common. While its port is open, a
                // second click, or a return to this form, reuses it; otherwise, as after a port
                // that failed to open, it is built anew for the modem selected now.
                if (Common.gsmComMain == null || !Common.gsmComMain.IsOpen())
                {
                    // 1) Instantiate the communication class
                    _comm = new GsmCommMain(cmCom.SelectedValue.ToString(), /*BaudRate*/ 19200,
                        /*Timeout*/ 300);

                    Common.gsmComMain = _comm;

                    //restore Cursor to normal
                    Cursor.Current = Cursors.Default;

                    _comm.PhoneConnected += comm_PhoneConnected;
                    _comm.PhoneDisconnected += comm_PhoneDisconnected;
                }

                // 2) Open the connection
                if (Common.OpenComConnection())
                {
                    // ChoiceForm is created once and reused. On later visits only
                    // AllowAutomaticConnection is updated, to true here and to false in
                    // btnSkip_Click.
                    if (Common.ChoiceForm == null)
                    {
                        Common.ChoiceForm = new ChoiceForm(true);
                    }
                    else
                    {
                        Common.ChoiceForm.AllowAutomaticConnection = true;
                    }


                    Common.ChoiceForm.Show();
                    // The form is hidden rather than closed because closing it runs
                    // Common.ExitApplication.
                    this.Hide();

                }
            }
            catch (Exception ex)
            {
                Common.Log("Connect to modem", ex);

                if (Common.IsEnglish)
                {
                    MessageBox.Show("Unable to connect to the modem, Please check that the modem connected and the SIM software installed, and not connected to the internet", Common.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // RtlReading lays the Arabic message out right to left.
                    MessageBox.Show("  غير قادر على الاتصال بالمودم، من فضلك تأكد أن المودم متصل و أن برنامج الشريحة مثبت بالفعل  و غير متصل بالانترنت", Common.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);

                }
            }
        }

        /// <summary>
        /// Skip the connecting to the device
        /// </summary>
        /// <param name="sender">Button fires the event</param>
        /// <param name="e">event argument</param>
        private void btnSkip_Click(object sender, EventArgs e)
        {

            // Skipping reuses the same shared ChoiceForm but tells it automatic connection is not
            // allowed.
            if (Common.ChoiceForm == null)
            {
                Common.ChoiceForm = new ChoiceForm(false);
            }
            else { Common.ChoiceForm.AllowAutomaticConnection = false; }

            Common.ChoiceForm.Show();
            this.Hide();
        }

        /// <summary>
        /// refresh the list of the available modems
        /// </summary>
        /// <param name="sender">Button fires the event</param>
        /// <param name="e">event argument</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadAvailableModems();
        }

        private void ConnectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing this form, including through btnClose, hands off to Common.ExitApplication.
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

        #region "Move the form with mouse down and move"

        /// <summary>
        /// Move the form with mouse down
        /// </summary>
        /// <param name="sender">fired object</param>
        /// <param name="e">event arguments</param>
        public void ConnectForm_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
            _location = e.Location;
            // The handler assumes the sender is a Form. It is wired to this form's own mouse
            // events.
            _formLocation = (sender as Form).Location;
        }

        /// <summary>
        /// Move the form with mouse move
        /// </summary>
        /// <param name="sender">fired object</param>
        /// <param name="e">event arguments</param>
        public void ConnectForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                // e.X and e.Y are client coordinates. Moving the form by their change from the
                // press point keeps that point under the cursor. Pressed at (10,10) and moved to
                // (15,12), the form shifts by (5,2), and the press point is back under the cursor.
                var x = e.X - _location.X;
                var y = e.Y - _location.Y;
                _formLocation = new Point(_formLocation.X + x, _formLocation.Y + y);
                (sender as Form).Location = _formLocation;
            }
        }

        /// <summary>
        /// Move the form with mouse up
        /// </summary>
        /// <param name="sender">fired object</param>
        /// <param name="e">event arguments</param>
        public void ConnectForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }

        #endregion

        /// <summary>
        /// Occurs when change the language to Arabic
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnAr_Click(object sender, EventArgs e)
        {
            // The language is saved before asking, so answering No still applies it on the next
            // start.
            Settings.Default.Language = "Ar";
            Settings.Default.Save();

            DialogResult reply;

            // The prompt uses the language currently running, not the one just chosen.
            if (Common.IsEnglish)
            {
                reply = MessageBox.Show("You will need to restart the application for the changes to be applied \n\r Restart the application now?", Common.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                reply = MessageBox.Show("يجب غلق و إعادة تشغيل البرنامج حتى يتم تطبيق تلك التغييرات \n\r اغلاق وإعادة تشغيل الأن؟", Common.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            }

            if (reply == DialogResult.Yes)
            {
                // The flag is set before Application.Restart, which closes the open forms, so it
                // is already true when their closing handlers run.
                Common.IsApplicationRestarted = true;
                Application.Restart();
            }
        }

        /// <summary>
        /// Occurs when change the language to English
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnEn_Click(object sender, EventArgs e)
        {
            Settings.Default.Language = "En";

            Settings.Default.Save();
            DialogResult reply;

            if (Common.IsEnglish)
            {
                reply = MessageBox.Show("You will need to restart the application for the changes to be applied \n\r Restart the application now?", Common.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                reply = MessageBox.Show("يجب غلق و إعادة تشغيل البرنامج حتى يتم تطبيق تلك التغييرات \n\r اغلاق وإعادة تشغيل الأن؟", Common.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            }

            if (reply == DialogResult.Yes)
            {
                Common.IsApplicationRestarted = true;
                Application.Restart();
            }
        }

        /// <summary>
        /// Displays the Arabic tooltip to the form
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnAr_MouseHover(object sender, EventArgs e)
        {
            // Each language button's tooltip is written in the language it switches to, whatever
            // the current interface language.
            toolTipLanguage.Show("Change language to 'Arabic'", btnAr);
        }

        /// <summary>
        /// Displays the English tooltip to the form
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnEn_MouseHover(object sender, EventArgs e)
        {
            toolTipLanguage.Show("تحويل الى اللغة الانجليزية", btnEn);
        }

        /// <summary>
        /// Occurs when click to go back to welcome page
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
        private void btnBack_Click(object sender, EventArgs e)
        {

            // WelcomeForm is created once and reused. This form is hidden, not closed, for the
            // same reason as after connecting.
            if (Common.WelcomeForm == null)
            {
                Common.WelcomeForm = new WelcomeForm();
            }

            Common.WelcomeForm.Show();
            this.Hide();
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


        /// <summary>
        /// Show a tooltip for minimize the app 
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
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

        /// <summary>
        /// Show a tooltip for close the app 
        /// </summary>
        /// <param name="sender">Object that fire the event</param>
        /// <param name="e">event argument</param>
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
    }
}
