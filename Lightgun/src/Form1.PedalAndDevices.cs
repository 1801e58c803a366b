/*
 * Event handlers and helpers for one part of the main form. They set the second player's camera
 * values and button mappings, find USB serial devices through WMI queries, flash a firmware hex
 * file to a board, configure a pedal over its own serial port, and turn the lightgun's joystick
 * device on or off. Camera and button handlers go through the shared listLightguns collection and
 * act only on entries owned by LightgunB. Saves go to ProfileConfig, whose keys must already
 * exist. The pedal flow needs a fixed order: FillPedalDropDownBox fills PedalButtons and
 * cbUniqueID, btnConnect_Click opens PedalComPort and reads from it, and only then are the key and
 * id update buttons enabled.
 */
using System;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Configuration;
using System.Management;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Reflection;
using ArduinoUploader;
using ArduinoUploader.Hardware;
using static Lightgun.LorlevikLightgun;

namespace Lightgun
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Turns on automatic exposure for the first camera, with a value chosen from the last
        /// character of the selected camera name. Names ending in "a", "A", "B", "C", "D" or "E"
        /// get -9, and every other name gets -7. For example, a name ending in "B" takes the else
        /// branch and sends -9. The test is case-sensitive, so a name ending in lowercase "b" gets
        /// -7.
        /// </summary>
        private void btnTestAuto_Click(object sender, EventArgs e)
        {
            string cameraName = camera1Combo.SelectedItem.ToString();
            if (cameraName.Substring(cameraName.Length - 1, 1) != "a" && cameraName.Substring(cameraName.Length - 1, 1) != "A" && cameraName.Substring(cameraName.Length - 1, 1) != "B" && cameraName.Substring(cameraName.Length - 1, 1) != "C" && cameraName.Substring(cameraName.Length - 1, 1) != "D" && cameraName.Substring(cameraName.Length - 1, 1) != "E")
            {
                videoSource1.SetCameraProperty(CameraControlProperty.Exposure, -7, CameraControlFlags.Auto);
            }
            else
            {
                videoSource1.SetCameraProperty(CameraControlProperty.Exposure, -9, CameraControlFlags.Auto);
            }
        }

        private void btnTestManual_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds lstArduino from serial ports whose PNPDeviceID contains USB. A port is listed
        /// only when its id contains one of the five vendor/product substrings below. Each entry is
        /// written as "&lt;DeviceID&gt; &lt;board label&gt;". The space after the DeviceID matters,
        /// because btnFlashArduino_Click splits the selected item on it to get the port name back.
        /// Ports that match none of the substrings are left out.
        /// </summary>
        private void btnRefreshArduino_Click(object sender, EventArgs e)
        {
            lstArduino.Items.Clear();
            // The LIKE pattern has % on both sides, so USB can appear anywhere in the id;
            // FillListOfPedals runs the same query with a different filter.
            var searcher = new ManagementObjectSearcher("Select DeviceID,PNPDeviceID from WIN32_SerialPort where PNPDeviceID like '%USB%'");
            foreach (var device in searcher.Get())
            {
                string deviceId = (string)device.GetPropertyValue("DeviceID");
                string pnpDeviceId = (string)device.GetPropertyValue("PNPDeviceID");

                // Two product ids map to the Micro label and two to the Leonardo label, so either
                // id of a pair gives the same list text.
                if (pnpDeviceId.Contains("VID_2341&PID_0037"))
                {
                    lstArduino.Items.Add(deviceId + " Arduino/Genuino Micro");
                }
                if (pnpDeviceId.Contains("VID_2341&PID_8037"))
                {
                    lstArduino.Items.Add(deviceId + " Arduino/Genuino Micro");
                }
                if (pnpDeviceId.Contains("VID_2341&PID_0036"))
                {
                    lstArduino.Items.Add(deviceId + " Arduino Leonardo");
                }
                if (pnpDeviceId.Contains("VID_2341&PID_8036"))
                {
                    lstArduino.Items.Add(deviceId + " Arduino Leonardo");
                }
                if (pnpDeviceId.Contains("VID_2341&PID_0043"))
                {
                    lstArduino.Items.Add(deviceId + " Arduino/Genuino Uno");
                }

            }
        }

        /// <summary>
        /// Uploads a hex file to the board picked in lstArduino. The file name starts as the first
        /// of three names, and each checked radio button replaces it in turn. The file path is
        /// &lt;folder of the running assembly&gt;\firmware\&lt;name&gt;.hex. The port name is the
        /// text before the first space of the selected item, so "COM5 Arduino Leonardo" becomes
        /// "COM5". Without a selection, the handler only asks the user to pick a device.
        /// </summary>
        private void btnFlashArduino_Click(object sender, EventArgs e)
        {
            if (lstArduino.SelectedIndex > -1)
            {
                MessageBox.Show("About to flash Arduino on select Com Port, do not remove till finished.");

                // The folder of the executing assembly is the base for the firmware subfolder, so
                // the hex files must sit beside the program and not in the working directory.
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string filename = "Guncon2";
                if (radGuncon2.Checked)
                {
                    filename = "Guncon2";
                }
                if (radGuncon45NTSC.Checked)
                {
                    filename = "Guncon45NTSC";
                }
                if (radGuncon45PAL.Checked)
                {
                    filename = "Guncon45PAL";
                }

                // The Micro upload profile is the default. It is replaced below unless radGuncon2 is
                // ticked, so only a ticked Guncon2 goes to a Micro and the rest go to an UnoR3.
                var uploader = new ArduinoSketchUploader(
                new ArduinoSketchUploaderOptions()
                {
                    FileName = path + "\\firmware\\" + filename + ".hex",
                    PortName = lstArduino.SelectedItem.ToString().Split(' ')[0],
                    ArduinoModel = ArduinoModel.Micro
                });

                if (!radGuncon2.Checked)
                {
                    uploader = new ArduinoSketchUploader(
                        new ArduinoSketchUploaderOptions()
                        {
                            FileName = path + "\\firmware\\" + filename + ".hex",
                            PortName = lstArduino.SelectedItem.ToString().Split(' ')[0],
                            ArduinoModel = ArduinoModel.UnoR3
                        });
                }

                // The "Finished" message is shown only after this call returns.
                uploader.UploadSketch();

                MessageBox.Show("Finished");
            }
            else
            {
                MessageBox.Show("Please select a device.");
            }
        }

        private void label162_Click(object sender, EventArgs e)
        {

        }

        private void lblLastFrameA_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the camera controls of every lightgun owned by LightgunB; if none are owned by
        /// LightgunB, the click does nothing.
        /// </summary>
        private void btnCameraControls2_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.LaunchCameraControls();
                }
            }
        }

        /// <summary>
        /// Copies the text box into the brightness string of each LightgunB lightgun, then calls
        /// SetCameraBrightness on it. The text is stored before the call. It is passed as typed,
        /// limited only by the KeyPress filter to digits, minus and control keys.
        /// </summary>
        private void btnSetCameraBrightnessB_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.stringCameraBrightness = txtCameraBrightnessB.Text;
                    lightgun.SetCameraBrightness();
                }
            }
        }

        /// <summary>
        /// Calls GetCameraBrightness first, then copies the lightgun's brightness string into the
        /// box. If more than one lightgun is owned by LightgunB, the box ends up showing the last
        /// one in listLightguns.
        /// </summary>
        private void btnGetCameraBrightnessB_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.GetCameraBrightness();
                    txtCameraBrightnessB.Text = lightgun.stringCameraBrightness;
                }
            }
        }

        /// <summary>
        /// Same read pattern as brightness: fetch on the lightgun, then copy its contrast string
        /// into the box, with the last LightgunB entry winning.
        /// </summary>
        private void btnGetCameraContrastB_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.GetCameraContrast();
                    txtCameraContrastB.Text = lightgun.stringCameraContrast;
                }
            }
        }

        /// <summary>
        /// Same write pattern as brightness: the contrast text is stored on each LightgunB lightgun
        /// before SetCameraContrast is called.
        /// </summary>
        private void btnSetCameraContrastB_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.stringCameraContrast = txtCameraContrastB.Text;
                    lightgun.SetCameraContrast();
                }
            }

        }

        /// <summary>
        /// Fetches exposure on each LightgunB lightgun and shows its exposure string; the last
        /// match in the list decides the text.
        /// </summary>
        private void btnGetCameraExposureB_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.GetCameraExposure();
                    txtExposureB.Text = lightgun.stringCameraExposure;
                }
            }
        }

        /// <summary>
        /// Stores the exposure text on each LightgunB lightgun, then applies it with
        /// SetCameraExposure.
        /// </summary>
        private void btnSetCameraExposureB_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                {
                    lightgun.stringCameraExposure = txtExposureB.Text;
                    lightgun.SetCameraExposure();
                }
            }
        }

        /// <summary>
        /// Marks any key that is not a control key, digit or minus as handled, so that key never
        /// reaches the box. Control keys still get through, so Backspace keeps working. Each key is
        /// checked on its own, without regard to where in the text it lands.
        /// </summary>
        private void txtCameraBrightnessB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Contrast allows digits and control keys only, so unlike brightness and exposure, a minus
        /// sign cannot be typed.
        /// </summary>
        private void txtCameraContrastB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same filter as brightness: digits, minus and control keys are allowed.
        /// </summary>
        private void txtExposureB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and control keys only, so no sign or decimal point can be typed.
        /// </summary>
        private void txtSleepPeriod_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves each player B button and modifier combo, for both the on-screen and Offscreen
        /// sets. Each value is the combo's SelectedIndex as text, stored under a key equal to the
        /// control's name. A combo with nothing selected stores "-1". Every key must already exist
        /// in the profile, because the code sets Value on an existing entry and never adds one.
        /// </summary>
        private void btnSaveButtonAssignmentsB_Click(object sender, EventArgs e)
        {
            Configuration config = ProfileConfig;
            config.AppSettings.Settings["cbButtonTriggerB"].Value = cbButtonTriggerB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonPumpActionB"].Value = cbButtonPumpActionB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontLeftB"].Value = cbButtonFrontLeftB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearLeftB"].Value = cbButtonRearLeftB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontRightB"].Value = cbButtonFrontRightB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearRightB"].Value = cbButtonRearRightB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonUpB"].Value = cbButtonUpB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonDownB"].Value = cbButtonDownB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonLeftB"].Value = cbButtonLeftB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRightB"].Value = cbButtonRightB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonPedalB"].Value = cbButtonPedalB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbTriggerModB"].Value = cbTriggerModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbPumpActionModB"].Value = cbPumpActionModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontLeftModB"].Value = cbFrontLeftModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearLeftModB"].Value = cbRearLeftModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontRightModB"].Value = cbFrontRightModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearRightModB"].Value = cbRearRightModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbUpModB"].Value = cbUpModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbDownModB"].Value = cbDownModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbLeftModB"].Value = cbLeftModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRightModB"].Value = cbRightModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonTriggerOffscreenB"].Value = cbButtonTriggerOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonPumpActionOffscreenB"].Value = cbButtonPumpActionOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontLeftOffscreenB"].Value = cbButtonFrontLeftOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearLeftOffscreenB"].Value = cbButtonRearLeftOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontRightOffscreenB"].Value = cbButtonFrontRightOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearRightOffscreenB"].Value = cbButtonRearRightOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonUpOffscreenB"].Value = cbButtonUpOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonDownOffscreenB"].Value = cbButtonDownOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonLeftOffscreenB"].Value = cbButtonLeftOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRightOffscreenB"].Value = cbButtonRightOffscreenB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbTriggerOffscreenModB"].Value = cbTriggerOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbPumpActionOffscreenModB"].Value = cbPumpActionOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontLeftOffscreenModB"].Value = cbFrontLeftOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearLeftOffscreenModB"].Value = cbRearLeftOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontRightOffscreenModB"].Value = cbFrontRightOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearRightOffscreenModB"].Value = cbRearRightOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbUpOffscreenModB"].Value = cbUpOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbDownOffscreenModB"].Value = cbDownOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbLeftOffscreenModB"].Value = cbLeftOffscreenModB.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRightOffscreenModB"].Value = cbRightOffscreenModB.SelectedIndex.ToString();

            // Modified mode writes only the settings that changed; the confirmation appears after
            // the save has finished.
            config.Save(ConfigurationSaveMode.Modified);
            MessageBox.Show("PlayerB Button Assignments Saved");

            // Skips lightguns flagged as killed and those owned by another player, so only a live
            // player B lightgun reloads its buttons. When btnStop2 is disabled, the new mapping
            // only reaches the file.
            if (btnStop2.Enabled)
            {

                //At least one LightGun started - so update it
                foreach (LorlevikLightgun lightgun in listLightguns)
                {
                    if (!lightgun.boolLightgunKilled)
                    {
                        if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                        {
                            lightgun.UpdateButtons();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Once ticked, the box is disabled so it cannot be unticked here, and both labels are
        /// hidden. The setting is written and saved only when it is not already "1", so a profile
        /// that already holds "1" causes no save. Unticking is not handled.
        /// </summary>
        private void chkLicense_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLicense.Checked == true)
            {
                chkLicense.Enabled = false;
                lblLicense1.Visible = false;
                lblLicense2.Visible = false;
                if (ProfileConfig.AppSettings.Settings["chkLicense"].Value != "1")
                {
                    Configuration config = ProfileConfig;
                    config.AppSettings.Settings["chkLicense"].Value = "1";
                    config.Save(ConfigurationSaveMode.Modified);
                }
            }
        }


        /// <summary>
        /// Polls threadFirmware on each tick, so the timer must be started only after that thread
        /// has been assigned. The else branch puts the form back in its idle state: the update
        /// button is usable again and the option radios return to radDefault.
        /// </summary>
        private void timerFirmwareUpdate_Tick(object sender, EventArgs e)
        {
            if (threadFirmware.IsAlive)
            {
                // Advances the progress bar by one per tick while the firmware thread runs, up to
                // its Maximum. Once the thread ends, the bar is forced to 100, and the timer stops
                // itself so this branch runs only once.
                if (pbUpdate.Value < pbUpdate.Maximum)
                {
                    pbUpdate.Value = pbUpdate.Value + 1;
                }
            }
            else
            {
                pbUpdate.Value = 100;
                btnUpdate.Enabled = true;
                btnUpdate.Text = "Update Firmware";
                // A failed upload has left its message in lblResult (cleared by UpdateLightgun).
                if (lblResult.Text == "")
                {
                    lblResult.Text = "Complete";
                }
                // Resets the option radios to radDefault, so the next update starts from that
                // choice and not the one just used.
                radDefault.Checked = true;
                timerFirmwareUpdate.Enabled = false;
            }
        }



        /// <summary>
        /// Opens the selected pedal's serial port and reads the pedal's current settings into the
        /// form. Any earlier port is closed first. It is replaced by a new SerialPort at 115200
        /// baud, with RTS and DTR on and 500 ms timeouts. Two queries follow, each made of a
        /// one-character write, a 100 ms sleep and a drain of the input buffer. The key reply picks
        /// the matching entry in cbButton, and the id reply becomes cbUniqueID's index.
        /// FillPedalDropDownBox must have run first, because both lookups use the lists it builds.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (PedalComPort != null)
            {
                if (PedalComPort.IsOpen)
                {
                    PedalComPort.Close();
                }
            }

            if (lstPedals.SelectedItem != null)
            {
                PedalComPort = new SerialPort();
                PedalComPort.PortName = lstPedals.SelectedItem.ToString();
                PedalComPort.BaudRate = 115200;
                PedalComPort.RtsEnable = true;
                PedalComPort.DtrEnable = true;
                PedalComPort.ReadTimeout = 500;
                PedalComPort.WriteTimeout = 500;
                PedalComPort.Open();

                cbButton.Enabled = true;


                //Read Pedal Char
                PedalComPort.Write("7");
                Thread.Sleep(100);
                int pedalKey = 0;
                // Drains everything that arrived after the 100 ms wait and keeps only the last
                // character, so any earlier bytes in the buffer are dropped. If nothing arrived,
                // pedalKey stays 0.
                while (PedalComPort.BytesToRead > 0)
                {
                    pedalKey = PedalComPort.ReadByte();
                }

                int index = 0;
                // Finds the PedalButtons position whose ButtonValue equals the reply. cbButton was
                // filled from the same list in the same order, so that position is also the combo
                // index. For example, a reply of 97 matches the "a" entry at position 10. With no
                // match, including the 0 left when no reply came, cbButton keeps its previous
                // selection.
                foreach (var item in PedalButtons)
                {
                    if (item.ButtonValue == pedalKey)
                    {
                        cbButton.SelectedIndex = index;
                    }
                    index = index + 1;
                }

                // Second query, using the same write, 100 ms wait and drain as the key query;
                // again only the last byte received is kept.
                PedalComPort.Write("9");
                Thread.Sleep(100);
                int uniqueId = 0;
                while (PedalComPort.BytesToRead > 0)
                {
                    uniqueId = PedalComPort.ReadByte();
                }
                // The reply byte is used directly as the index. It has to fall in 0 to 9 to match
                // the ten items FillPedalDropDownBox puts in cbUniqueID. If no reply came, this
                // selects "0".
                cbUniqueID.SelectedIndex = uniqueId;



                // The update controls and Disconnect are enabled only here, after both reads. That
                // is what stops the update and disconnect handlers from running without an open
                // PedalComPort.
                btnUpdateKey.Enabled = true;
                cbUniqueID.Enabled = true;
                btnUpdateUniqueID.Enabled = true;
                lblStatus.Text = "Connected";
                lblStatus.ForeColor = Color.Green;

                btnDisconnect.Enabled = true;
                btnConnect.Enabled = false;
            }
            else
            {
                MessageBox.Show("Please select a pedal to connect to.");
            }
        }

        /// <summary>
        /// Closes the pedal port, sets it to null and disables the editing controls. Close is
        /// called without a null check. The code relies on Disconnect being enabled only at the end
        /// of btnConnect_Click and disabled again here.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            PedalComPort.Close();
            PedalComPort = null;

            cbButton.Enabled = false;
            btnUpdateKey.Enabled = false;
            cbUniqueID.Enabled = false;
            btnUpdateUniqueID.Enabled = false;

            lblStatus.Text = "Disconnected";
            lblStatus.ForeColor = Color.Black;

            btnDisconnect.Enabled = false;
            btnConnect.Enabled = true;
        }

        /// <summary>
        /// Shows a fixed help message; no setting changes.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This decides what keyboard press your pedal does when stepped on.");
        }

        private void button5_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This is used when you have multiple Lorlevik pedals and software such as the Lorlevik Lightgun app needs to be able to tell which pedal is which.");
        }

        /// <summary>
        /// Sends the open pedal port a two-byte message: a command byte, then the chosen entry's
        /// ButtonValue. Values in PedalButtons go up to 218, so the cast to byte keeps them intact;
        /// choosing "F1", for example, sends 194 as the second byte. The confirmation quotes the
        /// entry's ButtonName.
        /// </summary>
        private void btnUpdateKey_Click(object sender, EventArgs e)
        {
            //Update Key Mode
            int pedalvalue = ((ButtonAssignment)cbButton.SelectedItem).ButtonValue;
            byte[] buffer = new byte[2];
            buffer[0] = 53;
            buffer[1] = (byte)pedalvalue;
            PedalComPort.Write(buffer, 0, 2);
            MessageBox.Show("Pedal action updated to '" + ((ButtonAssignment)cbButton.SelectedItem).ButtonName + "'");
        }

        /// <summary>
        /// Same two-byte form as the key update, with a different command byte. The second byte is
        /// the cbUniqueID index, which runs from 0 to 9 because item text and index are the same
        /// number. The message then quotes that index.
        /// </summary>
        private void btnUpdateUniqueID_Click(object sender, EventArgs e)
        {
            //Update Unique ID
            int uniqueid = cbUniqueID.SelectedIndex;
            byte[] buffer = new byte[2];
            buffer[0] = 56;
            buffer[1] = (byte)uniqueid;
            PedalComPort.Write(buffer, 0, 2);
            MessageBox.Show("Pedal Unique ID updated to '" + uniqueid.ToString() + "'");
        }

        /// <summary>
        /// Rescans the pedal ports, then rebuilds the key and id lists. The rebuild resets cbButton
        /// to index 1, so a key that was read from a connected pedal is replaced in the combo.
        /// </summary>
        private void btnRefreshPedalList_Click(object sender, EventArgs e)
        {
            FillListOfPedals();
            FillPedalDropDownBox();
        }

        /// <summary>
        /// Saves both players' pedal settings: the enable boxes become "1" or "0", and the id
        /// combos their SelectedIndex text. As with the button save, these keys must already be in
        /// the profile.
        /// </summary>
        private void btnSavePedal_Click(object sender, EventArgs e)
        {
            Configuration config = ProfileConfig;
            config.AppSettings.Settings["chkEnablePedal"].Value = chkEnablePedal.Checked ? "1" : "0";
            config.AppSettings.Settings["cbPedalID"].Value = cbPedalID.SelectedIndex.ToString();
            config.AppSettings.Settings["chkEnablePedalB"].Value = chkEnablePedalB.Checked ? "1" : "0";
            config.AppSettings.Settings["cbPedalIDB"].Value = cbPedalIDB.SelectedIndex.ToString();
            config.Save(ConfigurationSaveMode.Modified);

            MessageBox.Show("Pedal Settings Saved");
        }

        /// <summary>
        /// Rebuilds PedalButtons and cbButton together. Each entry pairs a display name with the
        /// byte value sent to or read from the pedal. The list is cleared first, so repeated calls
        /// never duplicate entries. The order of entries matters, because btnConnect_Click turns a
        /// value into a combo index by its position. The default selection is index 1, the "1"
        /// entry. cbUniqueID gets the text items "0" to "9", so each item's index equals its
        /// number.
        /// </summary>
        private void FillPedalDropDownBox()
        {
            //List Key Values
            PedalButtons.Clear();
            cbButton.Items.Clear();
            PedalButtons.Add(new ButtonAssignment("0", 48));
            PedalButtons.Add(new ButtonAssignment("1", 49));
            PedalButtons.Add(new ButtonAssignment("2", 50));
            PedalButtons.Add(new ButtonAssignment("3", 51));
            PedalButtons.Add(new ButtonAssignment("4", 52));
            PedalButtons.Add(new ButtonAssignment("5", 53));
            PedalButtons.Add(new ButtonAssignment("6", 54));
            PedalButtons.Add(new ButtonAssignment("7", 55));
            PedalButtons.Add(new ButtonAssignment("8", 56));
            PedalButtons.Add(new ButtonAssignment("9", 57));
            PedalButtons.Add(new ButtonAssignment("a", 97));
            PedalButtons.Add(new ButtonAssignment("b", 98));
            PedalButtons.Add(new ButtonAssignment("c", 99));
            PedalButtons.Add(new ButtonAssignment("d", 100));
            PedalButtons.Add(new ButtonAssignment("e", 101));
            PedalButtons.Add(new ButtonAssignment("f", 102));
            PedalButtons.Add(new ButtonAssignment("g", 103));
            PedalButtons.Add(new ButtonAssignment("h", 104));
            PedalButtons.Add(new ButtonAssignment("i", 105));
            PedalButtons.Add(new ButtonAssignment("j", 106));
            PedalButtons.Add(new ButtonAssignment("k", 107));
            PedalButtons.Add(new ButtonAssignment("l", 108));
            PedalButtons.Add(new ButtonAssignment("m", 109));
            PedalButtons.Add(new ButtonAssignment("n", 110));
            PedalButtons.Add(new ButtonAssignment("o", 111));
            PedalButtons.Add(new ButtonAssignment("p", 112));
            PedalButtons.Add(new ButtonAssignment("q", 113));
            PedalButtons.Add(new ButtonAssignment("r", 114));
            PedalButtons.Add(new ButtonAssignment("s", 115));
            PedalButtons.Add(new ButtonAssignment("t", 116));
            PedalButtons.Add(new ButtonAssignment("u", 117));
            PedalButtons.Add(new ButtonAssignment("v", 118));
            PedalButtons.Add(new ButtonAssignment("w", 119));
            PedalButtons.Add(new ButtonAssignment("x", 120));
            PedalButtons.Add(new ButtonAssignment("y", 121));
            PedalButtons.Add(new ButtonAssignment("z", 122));
            PedalButtons.Add(new ButtonAssignment("A", 65));
            PedalButtons.Add(new ButtonAssignment("B", 66));
            PedalButtons.Add(new ButtonAssignment("C", 67));
            PedalButtons.Add(new ButtonAssignment("D", 68));
            PedalButtons.Add(new ButtonAssignment("E", 69));
            PedalButtons.Add(new ButtonAssignment("F", 70));
            PedalButtons.Add(new ButtonAssignment("G", 71));
            PedalButtons.Add(new ButtonAssignment("H", 72));
            PedalButtons.Add(new ButtonAssignment("I", 73));
            PedalButtons.Add(new ButtonAssignment("J", 74));
            PedalButtons.Add(new ButtonAssignment("K", 75));
            PedalButtons.Add(new ButtonAssignment("L", 76));
            PedalButtons.Add(new ButtonAssignment("M", 77));
            PedalButtons.Add(new ButtonAssignment("N", 78));
            PedalButtons.Add(new ButtonAssignment("O", 79));
            PedalButtons.Add(new ButtonAssignment("P", 80));
            PedalButtons.Add(new ButtonAssignment("Q", 81));
            PedalButtons.Add(new ButtonAssignment("R", 82));
            PedalButtons.Add(new ButtonAssignment("S", 83));
            PedalButtons.Add(new ButtonAssignment("T", 84));
            PedalButtons.Add(new ButtonAssignment("U", 85));
            PedalButtons.Add(new ButtonAssignment("V", 86));
            PedalButtons.Add(new ButtonAssignment("W", 87));
            PedalButtons.Add(new ButtonAssignment("X", 88));
            PedalButtons.Add(new ButtonAssignment("Y", 89));
            PedalButtons.Add(new ButtonAssignment("Z", 90));
            // Named keys and punctuation follow the letters. Every ButtonValue in the whole list
            // is distinct, so the lookup in btnConnect_Click matches at most one entry.
            PedalButtons.Add(new ButtonAssignment("Return", 176));
            PedalButtons.Add(new ButtonAssignment("Space", 32));
            PedalButtons.Add(new ButtonAssignment("Escape", 177));
            PedalButtons.Add(new ButtonAssignment("Tab", 179));
            PedalButtons.Add(new ButtonAssignment("Up", 218));
            PedalButtons.Add(new ButtonAssignment("Down", 217));
            PedalButtons.Add(new ButtonAssignment("Left", 216));
            PedalButtons.Add(new ButtonAssignment("Right", 215));
            PedalButtons.Add(new ButtonAssignment("+", 43));
            PedalButtons.Add(new ButtonAssignment(",", 44));
            PedalButtons.Add(new ButtonAssignment("-", 45));
            PedalButtons.Add(new ButtonAssignment(".", 46));
            PedalButtons.Add(new ButtonAssignment("F1", 194));
            PedalButtons.Add(new ButtonAssignment("F2", 195));
            PedalButtons.Add(new ButtonAssignment("F3", 196));
            PedalButtons.Add(new ButtonAssignment("F4", 197));
            PedalButtons.Add(new ButtonAssignment("F5", 198));
            PedalButtons.Add(new ButtonAssignment("F6", 199));
            PedalButtons.Add(new ButtonAssignment("F7", 200));
            PedalButtons.Add(new ButtonAssignment("F8", 201));
            PedalButtons.Add(new ButtonAssignment("F9", 202));
            PedalButtons.Add(new ButtonAssignment("F10", 203));
            PedalButtons.Add(new ButtonAssignment("F11", 204));
            PedalButtons.Add(new ButtonAssignment("F12", 205));

            cbButton.Items.AddRange(PedalButtons.ToArray());
            // Selects the second entry by default; btnConnect_Click replaces this when the pedal
            // reports a key that is in the list.
            cbButton.SelectedIndex = 1;

            cbUniqueID.Items.Clear();
            for (int i = 0; i < 10; i++)
            {
                cbUniqueID.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Fills lstPedals with the DeviceIDs of USB serial ports whose PNPDeviceID contains one
        /// vendor/product pair. Only the bare port name is stored, so btnConnect_Click can use the
        /// item text directly as PortName. The first port found is selected. With no ports found,
        /// the list stays empty, and Connect asks the user to pick a pedal.
        /// </summary>
        public void FillListOfPedals()
        {
            lstPedals.Items.Clear();

            var searcher = new ManagementObjectSearcher("Select DeviceID,PNPDeviceID from WIN32_SerialPort where PNPDeviceID like '%USB%'");
            foreach (var device in searcher.Get())
            {
                string deviceId = (string)device.GetPropertyValue("DeviceID");
                string pnpDeviceId = (string)device.GetPropertyValue("PNPDeviceID");

                if (pnpDeviceId.Contains("VID_16D0&PID_1094"))
                {
                    lstPedals.Items.Add(deviceId);
                }
            }


            if (lstPedals.Items.Count > 0)
            {
                lstPedals.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Marks the four arrow keys as handled in the form's KeyDown; all other keys pass through
        /// unchanged.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows a fixed help text about the border detection option; no setting changes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This setting may help if the lightgun is not detecting the border as well as you would like and it is perhaps getting confused by another bright rectangle like a window.  As a default the lightgun looks for the biggest rectangle that matches its criteria, this feature will instead assume that you are pointing at the rectangle (TV) that you wish to match instead of the biggest valid rectangle.");
        }

        private void button6_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The software does try to check that the rectangle is close enough to the target color.  The default is white.  So it wouldn't match a pure blue border.  A lower number such as 200 gives more flexibility, but a higher number such as 230 demands a closer match.  This is useful is using a color border such as cyan (0,255,255), it means the software can exclude any white light that might be noise.");
        }

        /// <summary>
        /// Shows two messages in a row: the second one only appears after the first is closed.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Traditionally the lightgun appears as an absolute coordinates mouse device which most emulators like as the default lightgun interface.  However some emulators also accept joystick and this gives an option to output the coordinates as a joystick instead.  Some emulators will handle 2 players acting as joysticks better than mice.  You can assign buttons and trigger to joystick events in the button assignment tabs.");
            MessageBox.Show("Joystick Device must be enabled for lightgun on the firmware upgrade tab for Joystick mode to work.");
        }

        private void button8_Click(object sender, EventArgs e)
        {
            MessageBox.Show("You can now toggle between recoil modes by holding up on the DPad for 5 seconds Off/SingleShot/Automatic.  You must accept the terms and conditions on the recoil tab and save for this to work.");
        }

        private void btnCalibrationHelp_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("If you hold DPad left for 3 seconds, the mouse curosr will go to the centre of the screen.  Shoot it to correctly align lightgun or pump action to cancel.");
        }

        /// <summary>
        /// Sends a seven-byte command frame to the selected lightgun's port. This runs only while
        /// no lightgun is running (btnStop2 disabled) and a port and lightgun are selected. A new
        /// port is created and opened on each click, and closed and cleared once the frame is
        /// written. The enable and disable frames differ only in their third byte: 1 here, 0 in the
        /// disable handler. On any exception, the catch lowers BlockComPort, closes the port if it
        /// was created and asks for the lightguns to be freed.
        /// </summary>
        private void btnEnableJoystickDevice_Click(object sender, EventArgs e)
        {
            if (!btnStop2.Enabled && (SelectedLightgunComPort != "") && (txtSelectedLightgun.Text != ""))
            {
                // BlockComPort is raised before the port is touched and is lowered once the
                // command has been written or has failed.
                BlockComPort = true;
                try
                {
                    ComPort = null;
                    if (ComPort == null)
                    {
                        ComPort = new SerialPort(SelectedLightgunComPort);
                        ComPort.BaudRate = 115200;
                        ComPort.RtsEnable = true;
                        ComPort.DtrEnable = true;
                    }
                    if (ComPort.IsOpen == false)
                    {
                        ComPort.Open();
                    }

                    //Enable Joystick Device
                    byte[] buffer = new byte[7];
                    buffer[0] = 170;
                    buffer[1] = 184;
                    buffer[2] = 1;
                    buffer[3] = 0;
                    buffer[4] = 0;
                    buffer[5] = 0;
                    buffer[6] = 187;
                    ComPort.Write(buffer, 0, 7);

                    // Waits 100 ms after the write, before BlockComPort is lowered and the port is
                    // closed.
                    Thread.Sleep(100);

                    BlockComPort = false;
                    ComPort.Close();
                    ComPort = null;

                    MessageBox.Show("Joystick Device Enabled.  Please disconnect USB and reconnect for Joystick Device to appear.");

                    MessageBox.Show("Joystick function still needs to be enabled on main tab and within button selection tab.");

                }
                catch
                {
                    // The catch repeats the cleanup of the success path, so a later command also
                    // starts with ComPort null and BlockComPort lowered.
                    BlockComPort = false;
                    if (ComPort != null) ComPort.Close();
                    ComPort = null;
                    MessageBox.Show("Make sure lightguns are not in use.");
                }
            }
            else
            {
                MessageBox.Show("Please stop Lightgun(s) running before using this option and make sure a Lightgun is selected in the list box that is connected.");
            }
        }

        /// <summary>
        /// Same flow as the enable handler, with the same guards, port setup, 100 ms wait and
        /// cleanup. Only the third frame byte differs: 0 here. The device change shows only after
        /// the USB cable is reconnected.
        /// </summary>
        private void btnDisableJoystickDevice_Click(object sender, EventArgs e)
        {
            if (!btnStop2.Enabled && (SelectedLightgunComPort != "") && (txtSelectedLightgun.Text != ""))
            {
                BlockComPort = true;
                try
                {
                    ComPort = null;
                    if (ComPort == null)
                    {
                        ComPort = new SerialPort(SelectedLightgunComPort);
                        ComPort.BaudRate = 115200;
                        ComPort.RtsEnable = true;
                        ComPort.DtrEnable = true;
                    }
                    if (ComPort.IsOpen == false)
                    {
                        ComPort.Open();
                    }

                    //Disable Joystick Device
                    byte[] buffer = new byte[7];
                    buffer[0] = 170;
                    buffer[1] = 184;
                    buffer[2] = 0;
                    buffer[3] = 0;
                    buffer[4] = 0;
                    buffer[5] = 0;
                    buffer[6] = 187;
                    ComPort.Write(buffer, 0, 7);

                    Thread.Sleep(100);

                    BlockComPort = false;
                    ComPort.Close();
                    ComPort = null;

                    MessageBox.Show("Joystick Device Disabled.  Please disconnect USB and reconnect for Joystick Device to disappear.");

                }
                catch
                {
                    BlockComPort = false;
                    if (ComPort != null) ComPort.Close();
                    ComPort = null;
                    MessageBox.Show("Make sure lightguns are not in use.");
                }
            }
            else
            {
                MessageBox.Show("Please stop Lightgun(s) running before using this option and make sure a Lightgun is selected in the list box that is connected.");
            }
        }

        /// <summary>
        /// Shows a fixed help message about the joystick hardware; no setting changes.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            MessageBox.Show("For joystick functionality to work, the lightgun must have it's joystick hardware enabled.  After it is enabled the Lorlevik joystick device will appear on your system.");
        }
    }
}
