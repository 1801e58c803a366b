namespace Lightgun
{
    using AForge;
    using AForge.Imaging;
    using AForge.Imaging.Filters;
    using AForge.Video.DirectShow;
    using ArduinoUploader;
    using ArduinoUploader.Hardware;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.IO.Ports;
    using System.Management;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using TurboJpegWrapper;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills gun A's dropdowns with the mouse layout. Only the combo boxes change, so nothing
        /// takes effect until the settings are saved. Each SelectedIndex is a position in that
        /// combo's item list, so each combo here must hold at least 78 items or the setter throws
        /// ArgumentOutOfRangeException. Reordering the item list would change what these defaults
        /// select without any error.
        /// </summary>
        private void btnDefaultMouseControls_Click(object sender, EventArgs e)
        {
            // On-screen set: pump action, pedal and front left all take entry 3, and rear left
            // takes entry 2.
            cbButtonTrigger.SelectedIndex = 1;
            cbButtonPumpAction.SelectedIndex = 3;
            cbButtonPedal.SelectedIndex = 3;
            cbButtonFrontLeft.SelectedIndex = 3;
            cbButtonRearLeft.SelectedIndex = 2;
            cbButtonFrontRight.SelectedIndex = 9;
            cbButtonRearRight.SelectedIndex = 7;
            // Up, Down, Left and Right get the arrow keys (entries 74 to 77).
            cbButtonUp.SelectedIndex = 74; //Up
            cbButtonDown.SelectedIndex = 75; //Down
            cbButtonLeft.SelectedIndex = 76; //Left
            cbButtonRight.SelectedIndex = 77; //Right

            // Every modifier combo goes back to its first entry, so none of the defaults is
            // combined with a modifier.
            cbTriggerMod.SelectedIndex = 0;
            cbPumpActionMod.SelectedIndex = 0;
            cbFrontLeftMod.SelectedIndex = 0;
            cbRearLeftMod.SelectedIndex = 0;
            cbFrontRightMod.SelectedIndex = 0;
            cbRearRightMod.SelectedIndex = 0;
            cbUpMod.SelectedIndex = 0;
            cbDownMod.SelectedIndex = 0;
            cbLeftMod.SelectedIndex = 0;
            cbRightMod.SelectedIndex = 0;

            // The offscreen set matches the on-screen one except front right, which takes entry 13
            // instead of 9, and trigger, which takes 3 instead of 1.
            cbButtonTriggerOffscreen.SelectedIndex = 3;
            cbButtonPumpActionOffscreen.SelectedIndex = 3;
            cbButtonFrontLeftOffscreen.SelectedIndex = 3;
            cbButtonRearLeftOffscreen.SelectedIndex = 2;
            cbButtonFrontRightOffscreen.SelectedIndex = 13;
            cbButtonRearRightOffscreen.SelectedIndex = 7;
            cbButtonUpOffscreen.SelectedIndex = 74; //Up
            cbButtonDownOffscreen.SelectedIndex = 75; //Down
            cbButtonLeftOffscreen.SelectedIndex = 76; //Left
            cbButtonRightOffscreen.SelectedIndex = 77; //Right

            cbTriggerOffscreenMod.SelectedIndex = 0;
            cbPumpActionOffscreenMod.SelectedIndex = 0;
            cbFrontLeftOffscreenMod.SelectedIndex = 0;
            cbRearLeftOffscreenMod.SelectedIndex = 0;
            cbFrontRightOffscreenMod.SelectedIndex = 0;
            cbRearRightOffscreenMod.SelectedIndex = 0;
            cbUpOffscreenMod.SelectedIndex = 0;
            cbDownOffscreenMod.SelectedIndex = 0;
            cbLeftOffscreenMod.SelectedIndex = 0;
            cbRightOffscreenMod.SelectedIndex = 0;

            // The two dialogs are modal and shown in turn; the second appears only after the first
            // is closed.
            MessageBox.Show("Changed dropdowns to Mouse control defaults, click save settings to Save.");
            MessageBox.Show("Whether the movement is mouse or joystick is decided by the joystick tickbox on the main tab.");

        }
        /// <summary>
        /// Joystick layout for gun A uses entries 94 to 103, with 95 shared by pump action and
        /// pedal. Every combo set here must hold at least 104 items.
        /// </summary>
        private void btnDefaultJoystickControls_Click(object sender, EventArgs e)
        {
            cbButtonTrigger.SelectedIndex = 94; //A
            cbButtonPumpAction.SelectedIndex = 95;
            cbButtonPedal.SelectedIndex = 95;
            cbButtonFrontLeft.SelectedIndex = 96;
            cbButtonRearLeft.SelectedIndex = 98;
            cbButtonFrontRight.SelectedIndex = 97;
            cbButtonRearRight.SelectedIndex = 99;
            cbButtonUp.SelectedIndex = 100;
            cbButtonDown.SelectedIndex = 101;
            cbButtonLeft.SelectedIndex = 102; //X
            cbButtonRight.SelectedIndex = 103; //Y

            // Modifiers are cleared to entry 0 so the joystick defaults carry no modifier.
            cbTriggerMod.SelectedIndex = 0;
            cbPumpActionMod.SelectedIndex = 0;
            cbFrontLeftMod.SelectedIndex = 0;
            cbRearLeftMod.SelectedIndex = 0;
            cbFrontRightMod.SelectedIndex = 0;
            cbRearRightMod.SelectedIndex = 0;
            cbUpMod.SelectedIndex = 0;
            cbDownMod.SelectedIndex = 0;
            cbLeftMod.SelectedIndex = 0;
            cbRightMod.SelectedIndex = 0;

            // The offscreen joystick set matches the on-screen one except the trigger, which takes
            // 95 like pump action instead of 94.
            cbButtonTriggerOffscreen.SelectedIndex = 95;
            cbButtonPumpActionOffscreen.SelectedIndex = 95;
            cbButtonFrontLeftOffscreen.SelectedIndex = 96;
            cbButtonRearLeftOffscreen.SelectedIndex = 98;
            cbButtonFrontRightOffscreen.SelectedIndex = 97;
            cbButtonRearRightOffscreen.SelectedIndex = 99;
            cbButtonUpOffscreen.SelectedIndex = 100;
            cbButtonDownOffscreen.SelectedIndex = 101;
            cbButtonLeftOffscreen.SelectedIndex = 102; //X
            cbButtonRightOffscreen.SelectedIndex = 103; //Y

            cbTriggerOffscreenMod.SelectedIndex = 0;
            cbPumpActionOffscreenMod.SelectedIndex = 0;
            cbFrontLeftOffscreenMod.SelectedIndex = 0;
            cbRearLeftOffscreenMod.SelectedIndex = 0;
            cbFrontRightOffscreenMod.SelectedIndex = 0;
            cbRearRightOffscreenMod.SelectedIndex = 0;
            cbUpOffscreenMod.SelectedIndex = 0;
            cbDownOffscreenMod.SelectedIndex = 0;
            cbLeftOffscreenMod.SelectedIndex = 0;
            cbRightOffscreenMod.SelectedIndex = 0;

            MessageBox.Show("Changed dropdowns to Joystick control defaults, click save settings to Save.");
            MessageBox.Show("Whether the movement is mouse or joystick is decided by the joystick tickbox on the main tab.");
        }

        /// <summary>
        /// Same as the gun A mouse defaults but applied to the combos with the B suffix. Front
        /// right takes 10 on-screen and 14 offscreen, where gun A's takes 9 and 13.
        /// </summary>
        private void btnDefaultMouseControlsB_Click(object sender, EventArgs e)
        {
            cbButtonTriggerB.SelectedIndex = 1;
            cbButtonPumpActionB.SelectedIndex = 3;
            cbButtonPedalB.SelectedIndex = 3;
            cbButtonFrontLeftB.SelectedIndex = 3;
            cbButtonRearLeftB.SelectedIndex = 2;
            cbButtonFrontRightB.SelectedIndex = 10;
            cbButtonRearRightB.SelectedIndex = 7;
            cbButtonUpB.SelectedIndex = 74; //Up
            cbButtonDownB.SelectedIndex = 75; //Down
            cbButtonLeftB.SelectedIndex = 76; //Left
            cbButtonRightB.SelectedIndex = 77; //Right

            // All of gun B's on-screen modifiers reset to entry 0.
            cbTriggerModB.SelectedIndex = 0;
            cbPumpActionModB.SelectedIndex = 0;
            cbFrontLeftModB.SelectedIndex = 0;
            cbRearLeftModB.SelectedIndex = 0;
            cbFrontRightModB.SelectedIndex = 0;
            cbRearRightModB.SelectedIndex = 0;
            cbUpModB.SelectedIndex = 0;
            cbDownModB.SelectedIndex = 0;
            cbLeftModB.SelectedIndex = 0;
            cbRightModB.SelectedIndex = 0;

            // Gun B's offscreen set differs from its on-screen set only in trigger (3 instead of
            // 1) and front right (14 instead of 10).
            cbButtonTriggerOffscreenB.SelectedIndex = 3;
            cbButtonPumpActionOffscreenB.SelectedIndex = 3;
            cbButtonFrontLeftOffscreenB.SelectedIndex = 3;
            cbButtonRearLeftOffscreenB.SelectedIndex = 2;
            cbButtonFrontRightOffscreenB.SelectedIndex = 14;
            cbButtonRearRightOffscreenB.SelectedIndex = 7;
            cbButtonUpOffscreenB.SelectedIndex = 74; //Up
            cbButtonDownOffscreenB.SelectedIndex = 75; //Down
            cbButtonLeftOffscreenB.SelectedIndex = 76; //Left
            cbButtonRightOffscreenB.SelectedIndex = 77; //Right

            cbTriggerOffscreenModB.SelectedIndex = 0;
            cbPumpActionOffscreenModB.SelectedIndex = 0;
            cbFrontLeftOffscreenModB.SelectedIndex = 0;
            cbRearLeftOffscreenModB.SelectedIndex = 0;
            cbFrontRightOffscreenModB.SelectedIndex = 0;
            cbRearRightOffscreenModB.SelectedIndex = 0;
            cbUpOffscreenModB.SelectedIndex = 0;
            cbDownOffscreenModB.SelectedIndex = 0;
            cbLeftOffscreenModB.SelectedIndex = 0;
            cbRightOffscreenModB.SelectedIndex = 0;

            MessageBox.Show("Changed dropdowns to Mouse control defaults, click save settings to Save.");
            MessageBox.Show("Whether the movement is mouse or joystick is decided by the joystick tickbox on the main tab.");

        }
        /// <summary>
        /// Gun B joystick defaults use the same entries as btnDefaultJoystickControls_Click,
        /// written to the B combos.
        /// </summary>
        private void DefaultJoystickControlsB_Click(object sender, EventArgs e)
        {
            cbButtonTriggerB.SelectedIndex = 94; //A
            cbButtonPumpActionB.SelectedIndex = 95;
            cbButtonPedalB.SelectedIndex = 95;
            cbButtonFrontLeftB.SelectedIndex = 96;
            cbButtonRearLeftB.SelectedIndex = 98;
            cbButtonFrontRightB.SelectedIndex = 97;
            cbButtonRearRightB.SelectedIndex = 99;
            cbButtonUpB.SelectedIndex = 100;
            cbButtonDownB.SelectedIndex = 101;
            cbButtonLeftB.SelectedIndex = 102; //X
            cbButtonRightB.SelectedIndex = 103; //Y

            cbTriggerModB.SelectedIndex = 0;
            cbPumpActionModB.SelectedIndex = 0;
            cbFrontLeftModB.SelectedIndex = 0;
            cbRearLeftModB.SelectedIndex = 0;
            cbFrontRightModB.SelectedIndex = 0;
            cbRearRightModB.SelectedIndex = 0;
            cbUpModB.SelectedIndex = 0;
            cbDownModB.SelectedIndex = 0;
            cbLeftModB.SelectedIndex = 0;
            cbRightModB.SelectedIndex = 0;

            // As with gun A, the offscreen trigger takes 95 where the on-screen trigger takes 94.
            cbButtonTriggerOffscreenB.SelectedIndex = 95;
            cbButtonPumpActionOffscreenB.SelectedIndex = 95;
            cbButtonFrontLeftOffscreenB.SelectedIndex = 96;
            cbButtonRearLeftOffscreenB.SelectedIndex = 98;
            cbButtonFrontRightOffscreenB.SelectedIndex = 97;
            cbButtonRearRightOffscreenB.SelectedIndex = 99;
            cbButtonUpOffscreenB.SelectedIndex = 100;
            cbButtonDownOffscreenB.SelectedIndex = 101;
            cbButtonLeftOffscreenB.SelectedIndex = 102; //X
            cbButtonRightOffscreenB.SelectedIndex = 103; //Y

            cbTriggerOffscreenModB.SelectedIndex = 0;
            cbPumpActionOffscreenModB.SelectedIndex = 0;
            cbFrontLeftOffscreenModB.SelectedIndex = 0;
            cbRearLeftOffscreenModB.SelectedIndex = 0;
            cbFrontRightOffscreenModB.SelectedIndex = 0;
            cbRearRightOffscreenModB.SelectedIndex = 0;
            cbUpOffscreenModB.SelectedIndex = 0;
            cbDownOffscreenModB.SelectedIndex = 0;
            cbLeftOffscreenModB.SelectedIndex = 0;
            cbRightOffscreenModB.SelectedIndex = 0;

            MessageBox.Show("Changed dropdowns to Joystick control defaults, click save settings to Save.");
            MessageBox.Show("Whether the movement is mouse or joystick is decided by the joystick tickbox on the main tab.");
        }

        /// <summary>
        /// Shows an information dialog only; no setting or control changes.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            MessageBox.Show("These shotgun firmware options are for the IXVARO Lorlevik Target Pro Shotgun to enable it to work on the Arcade1Up Big Buck Hunter.  Please follow the Lorlevik Wiki if you are configuring a Shotgun https://lightgunwiki.example/wiki/Shotgun");
        }

        /// <summary>
        /// Writes the selected camera name into the gun's memory one character per serial message,
        /// then calls GetLightgunInfo. It runs only when btnStop2 is disabled, a COM port and a gun
        /// are selected, a camera is chosen and the user confirms OK. Each refusal shows its
        /// message and returns without touching the port.
        /// </summary>
        private void btnUpdateCameraID_Click(object sender, EventArgs e)
        {
            if (btnStop2.Enabled == false && SelectedLightgunComPort != "" && txtSelectedLightgun.Text != "")
            {
                if (cbCameraList.Items.Count > 0 && cbCameraList.SelectedItem != null)
                {
                    if (MessageBox.Show("This feature overrides the name of the camera that the lightgun will try to autodetect on the system, only required for rare circumstances when a camera module has been replaced.", "Continue?", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {

                        // BlockComPort is set while the port is in use and cleared on success
                        // or failure.
                        BlockComPort = true;
                        try
                        {
                            // ComPort is cleared first, so a new SerialPort is built for
                            // SelectedLightgunComPort at 115200 baud with RTS and DTR on, whatever
                            // port object was held before.
                            ComPort = null;
                            if (ComPort == null)
                            {
                                ComPort = new SerialPort(SelectedLightgunComPort);
                                ComPort.BaudRate = 115200;
                                ComPort.RtsEnable = true;
                                ComPort.DtrEnable = true;
                            }

                            // Open throws if another program holds the port; that exception lands
                            // in the catch below.
                            if (!ComPort.IsOpen)
                            {
                                ComPort.Open();
                            }

                            // Each message is seven bytes. The first and last stay fixed, byte 1
                            // is set to 103 below, byte 3 carries the character's position, byte 5
                            // the character, and the rest stay zero.
                            byte[] buf = new byte[7] { 170, 0, 0, 0, 0, 0, 187 };

                            // The name is padded with spaces to at least 15 characters; a
                            // 10-character name gets 5 spaces. A longer name is kept whole, but
                            // only its first 15 characters are sent.
                            string strCameraID = cbCameraList.SelectedItem.ToString();
                            while (strCameraID.Length < 15)
                                strCameraID = strCameraID + " ";
                            char[] cameraIdChars = strCameraID.ToCharArray();

                            buf[1] = 103;
                            // Fifteen messages go out, for positions 0 to 14. Convert.ToByte
                            // throws OverflowException for a character above 255, which jumps to
                            // the catch after the earlier characters have already been written.
                            for (int x = 0; x < 15; x++)
                            {
                                buf[3] = Convert.ToByte(x);//index 
                                buf[5] = Convert.ToByte(cameraIdChars[x]);//value to write
                                ComPort.Write(buf, 0, 7);
                                // The 50 ms pause runs on the form's thread, so the window does
                                // not respond for about 750 ms over the 15 writes.
                                Thread.Sleep(50);
                            }

                            // The message shows the padded name, trailing spaces included.
                            MessageBox.Show(strCameraID + " CameraID saved to lightgun.");
                            BlockComPort = false;

                            // The port is closed and dropped before GetLightgunInfo is called, so
                            // this method no longer holds it during that call.
                            ComPort.Close();
                            ComPort = null;

                            GetLightgunInfo();
                        }
                        catch
                        {
                            // Any failure, whether in opening, writing or reading back, ends up
                            // with this single message, and a port left open is closed.
                            BlockComPort = false;
                            // Close is attempted only when a port object exists, since the
                            // exception can come from the constructor before ComPort is assigned.
                            if (ComPort != null) ComPort.Close();
                            ComPort = null;
                            MessageBox.Show("Make sure lightguns are not in use.");
                        }
                    }
                }
                else
                {
                    // Reached when the camera list is empty or nothing is selected in it.
                    MessageBox.Show("Please refresh camera list and then select a cameraID to burn.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please stop Lightgun(s) running before using this option and make sure a Lightgun is selected in the list box that is connected.");
                return;
            }
        }

        /// <summary>
        /// Shows an information dialog only.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This feature sets the cameraID on the lightgun memory to match what is found on the lightgun, this is required sometimes if a camera module is replaced or if there was a configuration mistake.");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the camera dropdown from the DirectShow video inputs currently present.
        /// </summary>
        private void btnRefreshCamList_Click(object sender, EventArgs e)
        {
            RefreshCameraList();
        }

        /// <summary>
        /// Only DirectShow video inputs with "lorlevik" in the name are listed, matched without
        /// regard to case. When MarkPlac is set, names containing MP_Name are listed too. MP_Name
        /// is compared with the lowercased camera name, so MP_Name needs to be lowercase to match.
        /// The first match is selected.
        /// </summary>
        void RefreshCameraList()
        {
            var cameras = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // The list is cleared before the scan, so a rescan that finds no matching camera
            // leaves it empty with nothing selected.
            cbCameraList.Items.Clear();
            foreach (FilterInfo camera in cameras)
            {
                if (camera.Name.ToLower().Contains("lorlevik"))
                {
                    cbCameraList.Items.Add(camera.Name);
                }
                else if (MarkPlac && camera.Name.ToLower().Contains(MP_Name))
                {
                    cbCameraList.Items.Add(camera.Name);
                }
            }
            // With no match, SelectedItem stays null, and btnUpdateCameraID_Click then refuses to
            // write.
            if (cbCameraList.Items.Count > 0)
            {
                cbCameraList.SelectedIndex = 0;
            }
        }

        private void tabSelectLightgun_Click(object sender, EventArgs e)
        {

        }

        private void Form1_Click(object sender, EventArgs e)
        {

        }

        private void btnProfileEvening_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the request to every gun in listLightguns whose owner is A. If none is owned by
        /// A, nothing happens. The call takes no argument; this handler passes no value from the
        /// form.
        /// </summary>
        private void btnSetWhiteBal_Click_1(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerA and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.SetWhiteBal();
            }
        }

        /// <summary>
        /// Same owner-A loop as the white-balance setter, calling SetHue.
        /// </summary>
        private void btnSetHue_Click_1(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {

                //if owner is playerA and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.SetHue();
            }
        }

        /// <summary>
        /// Same owner-A loop, calling SetSaturation.
        /// </summary>
        private void btnSetSaturation_Click_1(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerA and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.SetSaturation();
            }
        }

        /// <summary>
        /// Same owner-A loop, calling GetWhiteBal; any result is handled inside the gun object,
        /// since nothing is returned here.
        /// </summary>
        private void btnGetWhiteBal_Click_1(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerA and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.GetWhiteBal();
            }
        }

        /// <summary>
        /// Same owner-A loop, calling GetHue.
        /// </summary>
        private void btnGetHue_Click_1(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerA and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.GetHue();
            }
        }

        /// <summary>
        /// Same owner-A loop, calling GetSaturation.
        /// </summary>
        private void btnGetSaturation_Click_1(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerA and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.GetSaturation();
            }
        }

        /// <summary>
        /// Same loop as the gun A handlers, but it matches owner B, so gun A's settings are never
        /// touched from here.
        /// </summary>
        private void btnSetWhiteBalB_Click(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerB and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                    lightgun.SetWhiteBal();
            }
        }

        /// <summary>
        /// Owner-B loop calling SetHue.
        /// </summary>
        private void btnSetHueB_Click(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {

                //if owner is playerB and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                    lightgun.SetHue();
            }
        }

        /// <summary>
        /// Owner-B loop calling SetSaturation.
        /// </summary>
        private void btnSetSaturationB_Click(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerB and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                    lightgun.SetSaturation();
            }
        }

        /// <summary>
        /// Owner-B loop calling GetWhiteBal.
        /// </summary>
        private void btnGetWhiteBalB_Click(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerB and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                    lightgun.GetWhiteBal();
            }
        }

        /// <summary>
        /// Owner-B loop calling GetHue.
        /// </summary>
        private void btnGetHueB_Click(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerB and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                    lightgun.GetHue();
            }

        }

        /// <summary>
        /// Owner-B loop calling GetSaturation.
        /// </summary>
        private void btnGetSaturationB_Click(object sender, EventArgs e)
        {
            //get the lightgun so we can get the owner
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                //if owner is playerB and it's the specific action, update
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                    lightgun.GetSaturation();
            }
        }

        /// <summary>
        /// Control characters such as backspace pass, as do digits and 0x2D, the ASCII minus sign.
        /// Setting Handled drops any other key. The minus is accepted in any position, and the
        /// filter runs per key press, so pasted text does not go through it.
        /// </summary>
        private void txtWhiteBal_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // allow numbers to be entered on the keyboard
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 0x2D))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as txtWhiteBal_KeyPress_1.
        /// </summary>
        private void txtHue_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // allow numbers to be entered on the keyboard
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 0x2D))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as txtWhiteBal_KeyPress_1.
        /// </summary>
        private void txtSaturation_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // allow numbers to be entered on the keyboard
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 0x2D))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for gun B's white balance box.
        /// </summary>
        private void txtWhiteBalB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow numbers to be entered on the keyboard
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 0x2D))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for gun B's hue box.
        /// </summary>
        private void txtHueB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow numbers to be entered on the keyboard
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 0x2D))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for gun B's saturation box.
        /// </summary>
        private void txtSaturationB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow numbers to be entered on the keyboard
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 0x2D))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts the listener; see StartRecoilServer for failure handling.
        /// </summary>
        private void btnStartRumbleServer_Click(object sender, EventArgs e)
        {
            StartRecoilServer();
        }

        void StartRecoilServer()
        {
            //Start TCP server
            System.Net.IPAddress localAddr = IPAddress.Parse("127.0.0.1");

            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text, and TcpListener rejects a
                // value outside 0 to 65535.
                server = new TcpListener(localAddr, Convert.ToInt32(txtTcpPort.Text));

                // Start listening for client requests.
                server.Start();

                // Enter the listening loop.
                requestProcessorThread = new Thread(new ThreadStart(ListeningLoop));
                // ListeningLoop runs on its own thread, so blocking accepts and reads do not
                // freeze the form. The thread is a foreground thread by default, so it keeps the
                // process alive while it runs.
                requestProcessorThread.Start();

                // The buttons switch only after Start and the thread launch succeed, so a failure
                // leaves Start enabled for another try.
                btnStartRumbleServer.Enabled = false;
                btnStartRumbleServer.BackColor = Color.LightGreen;
                btnStopRumbleServer.Enabled = true;
            }
            catch
            {
                MessageBox.Show("Unable to start recoil server, check that another instance of the Lorlevik application is not open or if another application is using the port.  You can try changing the port but remember the sending application will need this changed too.  Consider a reboot if a port is locked when it shouldn't be.");
            }
        }

        /// <summary>
        /// Routes one message the same way the listener loop routes its non-query lines. A leading
        /// 1 or 2 goes to ProcessTcpMessage unchanged. A leading B is sent twice with the B
        /// replaced, so "B5" becomes "15" and then "25". Lines starting with Q get no answer here,
        /// and data must hold at least one character or Substring throws.
        /// </summary>
        void ProcessRecoilMessage(string data)
        {
            if (data.Substring(0, 1) == "1" || data.Substring(0, 1) == "2")
            {
                //Solenoid codes
                ProcessTcpMessage(data);
            }
            if (data.Substring(0, 1) == "B")
            {
                //Both solenoids codes
                ProcessTcpMessage("1" + data.Substring(1));
                ProcessTcpMessage("2" + data.Substring(1));
            }

        }

        /// <summary>
        /// Serves clients one after another. Each accepted client is read line by line until it
        /// disconnects or a read gives no text, then it is closed before the next accept. The
        /// monitor on server is held for the whole run. The loop continues only while server is set
        /// and its socket is bound.
        /// </summary>
        private void ListeningLoop()
        {
            Monitor.Enter(server);

            while (server != null && server.Server != null && server.Server.IsBound)
            {
                // AcceptTcpClient blocks this thread until a client connects, so a second client
                // waits until the current session ends.
                TcpClient client = server.AcceptTcpClient();

                // The reader and writer wrap the same stream; leaving these using blocks disposes
                // them and the stream when the session ends.
                using (NetworkStream stream = client.GetStream())
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        using (StreamWriter writer = new StreamWriter(stream))
                        {
                            bool Disconnected = false;
                            // The session stops as soon as a read gives null or empty text, or a
                            // reply write fails. A client sending "B3" gets
                            // ProcessTcpMessage("13") and then ProcessTcpMessage("23").
                            while (client.Connected == true && !Disconnected)
                            {
                                //Read what is coming in
                                string input = ReadClientLine(reader);
                                if (input != null && input != "")
                                {
                                    // The checks are separate ifs, but the first character can
                                    // match only one of them. A line starting with any other
                                    // character is read and ignored.
                                    if (input.Substring(0, 1) == "1" || input.Substring(0, 1) == "2")
                                    {
                                        //Solenoid codes
                                        ProcessTcpMessage(input);
                                    }
                                    if (input.Substring(0, 1) == "B")
                                    {
                                        //Both solenoids codes
                                        ProcessTcpMessage("1" + input.Substring(1));
                                        ProcessTcpMessage("2" + input.Substring(1));
                                    }
                                    // Only queries starting with "Q" get a reply. The reply is
                                    // written straight to the stream, not through the
                                    // StreamWriter, and ends with a carriage return (13) instead
                                    // of a newline. A client that has gone ends the session.
                                    if(input.Substring(0, 1) == "Q")
                                    {
                                        // The whole line, leading Q included, goes to TCPQuery on
                                        // this listener thread. The reply is encoded as ASCII.
                                        byte[] output = Encoding.ASCII.GetBytes(TCPQuery(input));
                                        try
                                        {
                                            stream.Write(output, 0, output.Length);
                                            stream.WriteByte(13);
                                        }
                                        catch (IOException)
                                        {
                                            Disconnected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Setting Disconnected and breaking both end the read loop at
                                    // once.
                                    Disconnected = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Runs after the using blocks, by which time the stream is already disposed.
                client.Close();
            }

            // Reached only after the while condition fails; it releases the monitor taken on the
            // same object at the start.
            Monitor.Exit(server);
        }

        /// <summary>
        /// Answers one "Q" line. Character 0 is the "Q" and the rest is the command. Gun A and gun
        /// B are looked up only when character 1 is "A" or "B". Exact matches are checked before
        /// prefix matches, so "QAB" reads the brightness while "QAB50" sets it. An unknown command
        /// returns "X". The listener thread runs this, so the form's controls are changed on the
        /// form's thread, without waiting: the Test Query button waits on that thread for the
        /// reply.
        /// </summary>
        string TCPQuery(string strQuery)
        {
            //Defaults
            LorlevikLightgun lgA = null;
            LorlevikLightgun lgB = null;

            // Guns are looked up only for commands whose second character is A or B. For JS, SVM,
            // START or STOP both stay null, and those branches do not read them. If several guns
            // share an owner, the last one in listLightguns wins. A bare "Q" skips the lookup, and
            // its empty command matches nothing.
            if (strQuery.Length > 1 && (strQuery.Substring(1, 1) == "A" || strQuery.Substring(1, 1) == "B"))
            {
                foreach (LorlevikLightgun lightgun in listLightguns)
                {
                    if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                        lgA = lightgun;

                    if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                        lgB = lightgun;
                }
            }

            // N means no gun A was found, S that it is sleeping, and R otherwise.
            if (strQuery.Substring(1) == "AS")
            {
                return lgA == null ? "N" : lgA.LightgunSleeping == true ? "S" : "R";
            }

            if (strQuery.Substring(1) == "BS")
            {
                return lgB == null ? "N" : lgB.LightgunSleeping == true ? "S" : "R";
            }

            // A missing gun gives "0" here, not the "N" used for status. A type other than the
            // four listed falls through to the later checks and ends as "X".
            if (strQuery.Substring(1) == "AT")
            {
                if (lgA == null)
                    return "0";

                if (lgA.lgtype == LorlevikLightgun.LightgunType.Generic)
                    return "G";
                if (lgA.lgtype == LorlevikLightgun.LightgunType.Blue)
                    return "B";
                if (lgA.lgtype == LorlevikLightgun.LightgunType.Red)
                    return "R";
                if (lgA.lgtype == LorlevikLightgun.LightgunType.Player2)
                    return "2";
            }

            // Same type codes for gun B.
            if (strQuery.Substring(1) == "BT")
            {
                if (lgB == null)
                    return "0";

                if (lgB.lgtype == LorlevikLightgun.LightgunType.Generic)
                    return "G";
                if (lgB.lgtype == LorlevikLightgun.LightgunType.Blue)
                    return "B";
                if (lgB.lgtype == LorlevikLightgun.LightgunType.Red)
                    return "R";
                if (lgB.lgtype == LorlevikLightgun.LightgunType.Player2)
                    return "2";
            }

            // Returns the camera name held on the gun object, or "0" when gun A is absent.
            if(strQuery.Substring(1) == "AC")
            {
                return lgA == null ? "0" : lgA.stringTargetCamera;
            }
            if (strQuery.Substring(1) == "BC")
            {
                return lgB == null ? "0" : lgB.stringTargetCamera;
            }
            // Manufacture date and unique ID are joined by a hyphen.
            if (strQuery.Substring(1) == "AU")
            {
                return lgA == null ? "0" : lgA.stringManufactureDate + "-" + lgA.stringUniqueID;
            }
            if (strQuery.Substring(1) == "BU")
            {
                return lgB == null ? "0" : lgB.stringManufactureDate + "-" + lgB.stringUniqueID;
            }

            // Returns the text form of the gun's joystickhardware value.
            if(strQuery.Substring(1) == "AJ")
            {
                return lgA == null ? "0" : lgA.joystickhardware.ToString();
            }
            if (strQuery.Substring(1) == "BJ")
            {
                return lgB == null ? "0" : lgB.joystickhardware.ToString();
            }

            //Get joystick status
            if (strQuery.Substring(1) == "JS")
            {
                // The checkbox is read directly, and one of the two conditions always holds, so JS
                // always answers 1 or 0.
                if (chkEnableJoystick.Checked)
                    return "1";
                if (chkEnableJoystick.Checked == false)
                    return "0";
            }

            //Set joystick mode
            if (strQuery.Substring(1) == "JS0")
            {
                // The change is posted to the form's thread and not awaited, so "1" goes back
                // before the checkbox actually changes, and any handler on it runs later on that
                // thread.
                BeginInvoke(new Action(() => chkEnableJoystick.Checked = false));
                return "1";
            }
            if (strQuery.Substring(1) == "JS1")
            {
                BeginInvoke(new Action(() => chkEnableJoystick.Checked = true));
                return "1";
            }

            //Get Brightness
            if (strQuery.Substring(1) == "AB")
            {
                // Brightness, contrast and exposure reads come from the form's text boxes, not the
                // gun object, so they report what the form currently shows.
                return lgA == null ? "0" : txtCameraBrightness.Text;
            }
            if (strQuery.Substring(1) == "BB")
            {
                return lgB == null ? "0" : txtCameraBrightnessB.Text;
            }
            //Set Brightness
            if (strQuery.Substring(1).Length > 2 && strQuery.Substring(1, 2) == "AB")
            {
                // With "QAB50", Substring(1) is "AB50", longer than 2 and starting with "AB", so
                // "50" from index 3 becomes the value. The text is not checked before it is stored
                // and applied.
                if (lgA != null)
                {
                    // The gun's field is filled first because SetCameraBrightness runs with no
                    // argument and applies the field; the text box then shows it.
                    lgA.stringCameraBrightness = strQuery.Substring(3);
                    BeginInvoke(new Action(() => txtCameraBrightness.Text = lgA.stringCameraBrightness));
                    lgA.SetCameraBrightness();
                    return "1";
                }
                return "0";
            }
            // Same as gun A's brightness set; "QBB50" stores "50" on gun B.
            if (strQuery.Substring(1).Length > 2 && strQuery.Substring(1, 2) == "BB")
            {
                if (lgB != null)
                {
                    lgB.stringCameraBrightness = strQuery.Substring(3);
                    BeginInvoke(new Action(() => txtCameraBrightnessB.Text = lgB.stringCameraBrightness));
                    lgB.SetCameraBrightness();
                    return "1";
                }
                return "0";
            }

            //Get Contrast
            if (strQuery.Substring(1) == "ACN")
            {
                return lgA == null ? "0" : txtCameraContrast.Text;
            }
            if (strQuery.Substring(1) == "BCN")
            {
                return lgB == null ? "0" : txtCameraContrastB.Text;
            }

            //Set Contrast
            if (strQuery.Substring(1).Length > 3 && strQuery.Substring(1, 3) == "ACN")
            {
                // With "QACN20", "20" from index 4 becomes the contrast. A bare "QACN" never gets
                // here because the read branch above matches it first.
                if (lgA != null)
                {
                    lgA.stringCameraContrast = strQuery.Substring(4);
                    BeginInvoke(new Action(() => txtCameraContrast.Text = lgA.stringCameraContrast));
                    lgA.SetCameraContrast();
                    return "1";
                }
                return "0";
            }
            // Gun B contrast set, same index 4 offset as gun A.
            if (strQuery.Substring(1).Length > 3 && strQuery.Substring(1, 3) == "BCN")
            {
                if (lgB != null)
                {
                    lgB.stringCameraContrast = strQuery.Substring(4);
                    BeginInvoke(new Action(() => txtCameraContrastB.Text = lgB.stringCameraContrast));
                    lgB.SetCameraContrast();
                    return "1";
                }
                return "0";
            }

            //Get Exposure
            if (strQuery.Substring(1) == "AE")
            {
                return lgA == null ? "0" : txtExposure.Text;
            }
            if (strQuery.Substring(1) == "BE")
            {
                return lgB == null ? "0" : txtExposureB.Text;
            }

            //Set Exposure
            if (strQuery.Substring(1).Length > 2 && strQuery.Substring(1, 2) == "AE")
            {
                // Same pattern as brightness, but the null check comes first. With "QAE10", "10"
                // from index 3 is stored, shown and applied.
                if (lgA == null)
                    return "0";
                lgA.stringCameraExposure = strQuery.Substring(3);
                BeginInvoke(new Action(() => txtExposure.Text = lgA.stringCameraExposure));
                lgA.SetCameraExposure();
                return "1";
            }
            if (strQuery.Substring(1).Length > 2 && strQuery.Substring(1, 2) == "BE")
            {
                if (lgB == null)
                    return "0";
                lgB.stringCameraExposure = strQuery.Substring(3);
                BeginInvoke(new Action(() => txtExposureB.Text = lgB.stringCameraExposure));
                lgB.SetCameraExposure();
                return "1";
            }


            // Saves the configuration on the listener thread and replies 1 once
            // SaveConfigSettingsConfiguration returns.
            if (strQuery.Substring(1) == "SVM")
            {
                SaveConfigSettingsConfiguration();
                return "1";
            }

            if (strQuery.Substring(1) == "START")
            {
                // START and STOP post the button action to the form's thread and reply 1 at once,
                // before the start or stop has taken place.
                BeginInvoke(new Action(ClickButtonStart));
                return "1";
            }

            if (strQuery.Substring(1) == "STOP")
            {
                BeginInvoke(new Action(ClickButtonStop));
                return "1";
            }

            // AR and BR report only whether a gun with that owner was found.
            if (strQuery.Substring(1) == "AR")
            {
                return lgA == null ? "0" : "1";
            }

            if (strQuery.Substring(1) == "BR")
            {
                return lgB == null ? "0" : "1";
            }

            //Force calibration, btn "B"
            if (strQuery.Substring(1) == "ACB")
            {
                if (lgA != null)
                {
                    // Sets the shared ForceCalibration field to 1 and replies; this method never
                    // resets it.
                    ForceCalibration = 1;
                    return "1";
                }
                return "0";
            }

            if (strQuery.Substring(1) == "BCB")
            {
                if (lgB != null)
                {
                    // The gun B counterpart sets ForceCalibrationB, a separate field.
                    ForceCalibrationB = 1;
                    return "1";
                }
                return "0";
            }

            //Get Firmware
            if (strQuery.Substring(1) == "AF")
            {
                // Main version and sub version are joined by a hyphen, so 3 and 12 give "3-12".
                return lgA == null ? "0" : lgA.intMainVersion.ToString() + "-" + lgA.intMainVersionSub.ToString();
            }
            if (strQuery.Substring(1) == "BF")
            {
                return lgB == null ? "0" : lgB.intMainVersion.ToString() + "-" + lgB.intMainVersionSub.ToString();
            }
            
            //Update Firmware
            if (strQuery.Substring(1) == "AFU")
            {
                if (lgA != null)
                {
                    // UpdateLightgun runs on this thread before the reply is written, so the
                    // client waits for the whole call and then receives "FIN".
                    UpdateLightgun(false, lgA);
                    return "FIN";
                }
                return "0";
            }
            if (strQuery.Substring(1) == "BFU")
            {
                if (lgB != null)
                {
                    // The client waits for UpdateLightgun to return for gun B and then receives
                    // "1".
                    UpdateLightgun(false, lgB);
                    return "1";
                }
                return "0";
            }

            //Force Center Lightgun
            if (strQuery.Substring(1) == "ACE")
            {
                if (lgA != null)
                {
                    // ACE sets the flag and AUCE clears it. Both need gun A to be found, so
                    // neither changes the flag when gun A is absent.
                    ForceCenterPlayerA = true;
                    return "1";
                }
                return "0";
            }

            //Force Center Lightgun
            if (strQuery.Substring(1) == "BCE")
            {
                if (lgB != null)
                {
                    // Same as ACE but for gun B's flag, which BUCE clears.
                    ForceCenterPlayerB = true;
                    return "1";
                }
                return "0";
            }

            //UnForce Center LightgunA
            if (strQuery.Substring(1) == "AUCE")
            {
                if (lgA != null)
                {
                    ForceCenterPlayerA = false;
                    return "1";
                }
                return "0";
            }

            //UnForce Center LightgunB
            if (strQuery.Substring(1) == "BUCE")
            {
                if (lgB != null)
                {
                    ForceCenterPlayerB = false;
                    return "1";
                }
                return "0";
            }

            // Any command not matched above returns X, including a type query whose gun type is
            // none of the four listed.
            return "X";
        }
    }
}
