/*
 * Handles the main form's controls for starting a firmware upgrade, stopping the lightguns,
 * loading alignment presets, choosing 4:3 border options, saving and testing recoil settings,
 * sending to the tray, writing a camera name to the lightgun over serial, filtering keystrokes in
 * numeric boxes, and recomputing derived values such as TV height and combined offsets. Much of it
 * acts on shared form state: listLightguns holds the running lightgun objects, btnStop2.Enabled
 * marks whether they are running, ProfileConfig receives the saved recoil settings, and
 * BlockComPort guards writes to ComPort. Most handlers read or write other controls directly, so
 * changing one control's Text or Checked can trigger other handlers in turn.
 */
namespace Lightgun
{
    using AForge.Controls;
    using AForge.Imaging;
    using AForge.Imaging.Filters;
    using AForge.Video;
    using AForge.Video.DirectShow;
    using ArduinoUploader;
    using ArduinoUploader.Hardware;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    using TurboJpegWrapper;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Picks a firmware image name, either from the given lightgun's type or from the UI
        /// selection, then starts UpdateFirmware on a new thread. The port and type are stored in
        /// FirmwareUpgradeComPort and FirmwareUpgradeLightgunType because a ThreadStart delegate
        /// takes no arguments, so these fields are how the values reach UpdateFirmware.
        /// </summary>
        private void UpdateLightgun(bool WithMessages, LorlevikLightgun LightgunToUpgrade)
        {
            if (WithMessages)
            {
                MessageBox.Show("About to upgrade firmware.  Do not remove lightgun.  Don't worry if application freezes, just leave it around 50 seconds to complete.  Don't do anything else while this is in progress.");
            }
            // The border is hidden, and its flag is cleared so that later checks of BorderShown
            // match the screen.
            if (this.BorderShown)
            {
                this.HideBorder();
                this.BorderShown = false;
            }
            this.lblResult.Text = "";
            // With a lightgun object passed in, only its port and lgtype are used and the UI
            // selection is ignored; the shotgun types and the V1.3 suffix can only come from the
            // other branch.
            if (LightgunToUpgrade != null)
            {
                this.FirmwareUpgradeComPort = LightgunToUpgrade.stringComPort;
                if (LightgunToUpgrade.lgtype == LorlevikLightgun.LightgunType.Blue)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareBlue";
                }
                if (LightgunToUpgrade.lgtype == LorlevikLightgun.LightgunType.Red)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareRed";
                }
                if (LightgunToUpgrade.lgtype == LorlevikLightgun.LightgunType.Black)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareBlack";
                }
                if (LightgunToUpgrade.lgtype == LorlevikLightgun.LightgunType.Player2)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwarePlayer2";
                }
                // Kills every lightgun in listLightguns, including the one being upgraded, and
                // empties the list before the upgrade thread starts.
                this.ClickButtonStop();
            } else
            {
                // Later checks override earlier ones: the text box gives a default and any checked
                // radio button replaces it. For example, text "LorlevikLightgun-Red" with radBlack
                // checked ends as "LightgunFirmwareBlack".
                this.FirmwareUpgradeComPort = this.SelectedLightgunComPort;
                this.FirmwareUpgradeLightgunType = "";
                if (this.txtSelectedLightgun.Text == "LorlevikLightgun-Blue")
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareBlue";
                }
                if (this.txtSelectedLightgun.Text == "LorlevikLightgun-Red")
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareRed";
                }
                if (this.txtSelectedLightgun.Text == "LorlevikLightgun-Black/Gray")
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareBlack";
                }
                if (this.txtSelectedLightgun.Text == "LorlevikLightgun-Player2")
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwarePlayer2";
                }
                if (this.radBlue.Checked)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareBlue";
                }
                if (this.radRed.Checked)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareRed";
                }
                if (this.radBlack.Checked)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareBlack";
                }
                if (this.radPlayer2.Checked)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwarePlayer2";
                }
                if (this.radShotgunP1.Checked)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareShotgunP1";
                }
                if (this.radShotgunP2.Checked)
                {
                    this.FirmwareUpgradeLightgunType = "LightgunFirmwareShotgunP2";
                }
                // The V1.3 suffix is added last so it applies to whichever base type was chosen;
                // with none chosen the type stays empty and the upgrade is cancelled.
                if (this.chkOldFirmware.Checked && this.FirmwareUpgradeLightgunType != "")
                {
                    this.FirmwareUpgradeLightgunType += "V1.3";
                }
            }
            // The button is set to its busy state before it is known whether the upgrade will
            // start; the else branch below puts it back.
            this.btnUpdate.Text = "Updating firmware DO NOT REMOVE";
            this.btnUpdate.Enabled = false;
            if (this.FirmwareUpgradeLightgunType != "")
            {
                // This method does not wait for the thread; it resets pbUpdate and starts
                // timerFirmwareUpdate straight after and returns to the UI.
                this.threadFirmware = new System.Threading.Thread(new System.Threading.ThreadStart(this.UpdateFirmware));
                this.threadFirmware.Start();
                this.pbUpdate.Value = 0;
                this.timerFirmwareUpdate.Start();
            } else
            {
                // With WithMessages false the cancel prompt is skipped, so the only visible sign
                // is lblResult showing "Not Started".
                if (WithMessages)
                {
                    MessageBox.Show("Please make sure a valid lightgun is selected, firmware upgrade cancelled.");
                }
                this.btnUpdate.Enabled = true;
                this.btnUpdate.Text = "Update Firmware";
                this.lblResult.Text = "Not Started";
            }
        }


        /// <summary>
        /// Only disables btnStart2; nothing is started here.
        /// </summary>
        private void ClickButtonStart()
        {
            this.btnStart2.Enabled = false;
        }

        private void btnStart2_Click(object sender, EventArgs e)
        {
            this.ClickButtonStart();
        }

        /// <summary>
        /// Each lightgun is killed before the list is cleared, so none is dropped while still
        /// running. Both status panels go back to red and "Disconnected" and both owner flags are
        /// cleared, so slots A and B count as free. Disabling btnStop2 is what the recoil handlers
        /// read as "not running".
        /// </summary>
        private void ClickButtonStop()
        {
            foreach (var sindenlightgun in this.listLightguns)
            {
                sindenlightgun.KillLightgun();
            }
            this.listLightguns.Clear();
            this.btnStart2.Enabled = true;
            this.btnStop2.Enabled = false;
            this.pnlLightgunAStatus.BackColor = System.Drawing.Color.Red;
            this.lblLightgunA.Text = "Disconnected";

            this.pnlLightgunBStatus.BackColor = System.Drawing.Color.Red;
            this.lblLightgunB.Text = "Disconnected";

            this.LightgunAHasOwner = false;
            this.LightgunBHasOwner = false;
        }

        private void btnStop2_Click(object sender, EventArgs e)
        {
            this.ClickButtonStop();
        }

        /// <summary>
        /// Copies saved alignment slot 1 into the four active alignment boxes. Setting Text raises
        /// TextChanged on each box whose value actually changes. Slots 2 to 6 below do the same
        /// with their own boxes.
        /// </summary>
        private void btnCustomAlignment1_Click(object sender, EventArgs e)
        {
            this.txtXOffset.Text = this.txtOffsetX1.Text;
            this.txtXRatio.Text = this.txtXRatio1.Text;
            this.txtYOffset.Text = this.txtOffsetY1.Text;
            this.txtYRatio.Text = this.txtYRatio1.Text;
        }

        private void btnCustomAlignment2_Click(object sender, EventArgs e)
        {
            this.txtXOffset.Text = this.txtOffsetX2.Text;
            this.txtXRatio.Text = this.txtXRatio2.Text;
            this.txtYOffset.Text = this.txtOffsetY2.Text;
            this.txtYRatio.Text = this.txtYRatio2.Text;
        }

        private void btnCustomAlignment3_Click(object sender, EventArgs e)
        {
            this.txtXOffset.Text = this.txtOffsetX3.Text;
            this.txtXRatio.Text = this.txtXRatio3.Text;
            this.txtYOffset.Text = this.txtOffsetY3.Text;
            this.txtYRatio.Text = this.txtYRatio3.Text;
        }

        private void btnCustomAlignment4_Click(object sender, EventArgs e)
        {
            this.txtXOffset.Text = this.txtOffsetX4.Text;
            this.txtXRatio.Text = this.txtXRatio4.Text;
            this.txtYOffset.Text = this.txtOffsetY4.Text;
            this.txtYRatio.Text = this.txtYRatio4.Text;
        }

        private void btnCustomAlignment5_Click(object sender, EventArgs e)
        {
            this.txtXOffset.Text = this.txtOffsetX5.Text;
            this.txtXRatio.Text = this.txtXRatio5.Text;
            this.txtYOffset.Text = this.txtOffsetY5.Text;
            this.txtYRatio.Text = this.txtYRatio5.Text;
        }

        private void btnCustomAlignment6_Click(object sender, EventArgs e)
        {
            this.txtXOffset.Text = this.txtOffsetX6.Text;
            this.txtXRatio.Text = this.txtXRatio6.Text;
            this.txtYOffset.Text = this.txtOffsetY6.Text;
            this.txtYRatio.Text = this.txtYRatio6.Text;
        }

        /// <summary>
        /// AutoAdjustBorderOffsets runs on both ticking and unticking.
        /// </summary>
        private void chkAutoAdjustAlignmentBorder_CheckedChanged(object sender, EventArgs e)
        {
            this.AutoAdjustBorderOffsets();
        }

        private void tabAdvanced_Click(object sender, EventArgs e)
        {
        }

        private void chkOnlyMatchWherePointing_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Force and cycle are kept exclusive: ticking force clears cycle. chk43Border follows
        /// force both ways, so unticking force also unticks chk43Border. Clearing chkCycle43Border
        /// raises its CheckedChanged, which does nothing on uncheck, so the two handlers do not
        /// loop.
        /// </summary>
        private void chkForce43Border_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkForce43Border.Checked)
            {
                this.chkCycle43Border.Checked = false;
            }
            this.chk43Border.Checked = this.chkForce43Border.Checked;
        }

        /// <summary>
        /// Ticking cycle clears force, which in turn clears chk43Border through the handler above.
        /// </summary>
        private void chkCycle43Border_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCycle43Border.Checked)
            {
                this.chkForce43Border.Checked = false;
            }
        }

        /// <summary>
        /// The label shows only while the sight offset is disabled.
        /// </summary>
        private void chkEnableSightOffset_CheckedChanged(object sender, EventArgs e)
        {
            this.lblSightOffsetEnabled.Visible = !this.chkEnableSightOffset.Checked;
        }

        private void btnRecoilSave_Click(object sender, EventArgs e)
        {
            this.RecoilUpdateAndSave();
        }

        /// <summary>
        /// Pushes the current recoil form values to the live lightguns first, then writes them to
        /// the profile. The push happens only while btnStop2 is enabled, which marks the lightguns
        /// as running; the save happens either way.
        /// </summary>
        private void RecoilUpdateAndSave()
        {
            if (this.btnStop2.Enabled)
            {
                // Killed lightguns still in the list are skipped.
                foreach (var sindenlightgun in this.listLightguns)
                {
                    if (!sindenlightgun.boolLightgunKilled)
                    {
                        sindenlightgun.UpdateRecoilForm();
                    }
                }

            }
            // Check boxes and radio buttons are stored as "1" or "0" and track bars as integer
            // text. Each key must already exist in the profile, since the settings indexer returns
            // null for a missing key and setting Value on it throws NullReferenceException.
            this.ProfileConfig.AppSettings.Settings["chkRecoilTerms"].Value = this.chkRecoilTerms.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkEnableRecoil"].Value = this.chkEnableRecoil.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilTrigger"].Value = this.chkRecoilTrigger.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilTriggerOffscreen"].Value = this.chkRecoilTriggerOffscreen.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilPumpActionOnEvent"].Value = this.chkRecoilPumpActionOnEvent.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilPumpActionOffEvent"].Value = this.chkRecoilPumpActionOffEvent.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilFrontLeft"].Value = this.chkRecoilFrontLeft.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilFrontRight"].Value = this.chkRecoilFrontRight.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilBackLeft"].Value = this.chkRecoilBackLeft.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkRecoilBackRight"].Value = this.chkRecoilBackRight.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["radTriggerRecoilNormal"].Value = this.radTriggerRecoilNormal.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["radTriggerRecoilRepeat"].Value = this.radTriggerRecoilRepeat.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["trkRecoilStrength"].Value = this.trkRecoilStrength.Value.ToString();
            this.ProfileConfig.AppSettings.Settings["trkRecoilSlider"].Value = this.trkRecoilSlider.Value.ToString();
            this.ProfileConfig.AppSettings.Settings["trkStartDelay"].Value = this.trkStartDelay.Value.ToString();
            this.ProfileConfig.AppSettings.Settings["trkDelayBetweenPulses"].Value = this.trkDelayBetweenPulses.Value.ToString();
            this.ProfileConfig.AppSettings.Settings["chkRecoilAlternative"].Value = this.chkRecoilAlternative.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkAutoStartServer"].Value = this.chkAutoStartServer.Checked ? "1" : "0";
            // Port and strength text boxes are copied as typed, with no parsing or range check
            // here.
            this.ProfileConfig.AppSettings.Settings["LorlevikTcpPort"].Value = this.txtTcpPort.Text;
            this.ProfileConfig.AppSettings.Settings["RecoilOutputsPort"].Value = this.txtPortMame.Text;
            this.ProfileConfig.AppSettings.Settings["chkAutoStartRecoilOutputs"].Value = this.chkAutoConnectMame.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkShowRelevantOutputs"].Value = this.chkShowRelevantMame.Checked ? "1" : "0";
            this.ProfileConfig.AppSettings.Settings["chkShowAllOutputs"].Value = this.chkShowAllMame.Checked ? "1" : "0";

            this.ProfileConfig.AppSettings.Settings["RecoilStrengthLightgunB"].Value = this.txtRecoilStrengthLightgunB.Text;

            // Modified mode writes only the settings whose values changed.
            this.ProfileConfig.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }

        private void trkRecoilStrength_Scroll(object sender, EventArgs e)
        {
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// A test shot needs all three: lightguns running, recoil enabled and terms ticked; any one
        /// missing shows the message instead.
        /// </summary>
        private void btnRecoilTest_Click(object sender, EventArgs e)
        {
            if (this.btnStop2.Enabled && this.chkEnableRecoil.Checked && this.chkRecoilTerms.Checked)
            {
                if (this.btnStop2.Enabled)
                {
                    foreach (var sindenlightgun in this.listLightguns)
                    {
                        if (!sindenlightgun.boolLightgunKilled)
                        {
                            // Each lightgun that is not killed fires one test shot.
                            sindenlightgun.TestSingleShotRecoil();
                        }
                    }
                }
            } else
            {
                MessageBox.Show("Please start lightgun and also make sure recoil is enabled.");
            }
        }

        /// <summary>
        /// Only the running state is checked here; the enable and terms boxes are not consulted
        /// before the repeat test starts.
        /// </summary>
        private void btnRecoilRepeatStart_Click(object sender, EventArgs e)
        {
            if (this.btnStop2.Enabled)
            {
                foreach (var sindenlightgun in this.listLightguns)
                {
                    if (!sindenlightgun.boolLightgunKilled)
                    {
                        sindenlightgun.TestAutomaticRecoilStart();
                    }
                }
            } else
            {
                MessageBox.Show("Please start lightgun and also make sure recoil is enabled.");
            }
        }

        /// <summary>
        /// Stops the repeat test on each live lightgun, with the same running check as the start
        /// button.
        /// </summary>
        private void btnRecoilRepeatStop_Click(object sender, EventArgs e)
        {
            if (this.btnStop2.Enabled)
            {
                foreach (var sindenlightgun in this.listLightguns)
                {
                    if (!sindenlightgun.boolLightgunKilled)
                    {
                        sindenlightgun.TestAutomaticRecoilStop();
                    }
                }
            } else
            {
                MessageBox.Show("Please start lightgun and also make sure recoil is enabled.");
            }
        }

        /// <summary>
        /// Each preset first sets the controls and then saves only when recoil is enabled and terms
        /// are ticked. Otherwise the new values stay on screen, are not saved and are not pushed to
        /// the lightguns.
        /// </summary>
        private void btnRecoilPresetSingleShot_Click(object sender, EventArgs e)
        {
            this.radTriggerRecoilNormal.Checked = true;
            if (this.chkEnableRecoil.Checked && this.chkRecoilTerms.Checked)
            {
                this.RecoilUpdateAndSave();
            }
        }

        /// <summary>
        /// Track bar values must lie within each bar's Minimum and Maximum, or setting Value throws
        /// ArgumentOutOfRangeException. This preset leaves chkRecoilAlternative as it was.
        /// </summary>
        private void btnRecoilPresetMixed_Click(object sender, EventArgs e)
        {
            this.radTriggerRecoilRepeat.Checked = true;
            this.trkRecoilSlider.Value = 80;
            this.trkStartDelay.Value = 5;
            this.trkDelayBetweenPulses.Value = 13;
            if (this.chkEnableRecoil.Checked && this.chkRecoilTerms.Checked)
            {
                this.RecoilUpdateAndSave();
            }
        }

        /// <summary>
        /// Strong sets no start delay, slider 60 and a pulse gap of 13.
        /// </summary>
        private void btnRecoilPresetAutomaticStrong_Click(object sender, EventArgs e)
        {
            this.radTriggerRecoilRepeat.Checked = true;
            this.trkStartDelay.Value = 0;
            this.trkRecoilSlider.Value = 60;
            this.trkDelayBetweenPulses.Value = 13;
            if (this.chkEnableRecoil.Checked && this.chkRecoilTerms.Checked)
            {
                this.RecoilUpdateAndSave();
            }
        }

        /// <summary>
        /// Fast sets a lower slider of 40 and a shorter pulse gap of 3, with no start delay.
        /// </summary>
        private void btnRecoilPresetAutomaticFast_Click(object sender, EventArgs e)
        {
            this.radTriggerRecoilRepeat.Checked = true;
            this.trkRecoilSlider.Value = 40;
            this.trkStartDelay.Value = 0;
            this.trkDelayBetweenPulses.Value = 3;
            if (this.chkEnableRecoil.Checked && this.chkRecoilTerms.Checked)
            {
                this.RecoilUpdateAndSave();
            }
        }

        /// <summary>
        /// Same as the single shot preset but also ticks chkRecoilAlternative.
        /// </summary>
        private void btnRecoilPresetSingleShotAlternative_Click(object sender, EventArgs e)
        {
            this.radTriggerRecoilNormal.Checked = true;
            this.chkRecoilAlternative.Checked = true;
            if (this.chkEnableRecoil.Checked && this.chkRecoilTerms.Checked)
            {
                this.RecoilUpdateAndSave();
            }
        }

        /// <summary>
        /// The state tested is the form's WindowState, not the tab's, so this behaves the same as
        /// Form1_Resize.
        /// </summary>
        private void tabHome_Resize(object sender, EventArgs e)
        {
            if (this.chkMinimizeToTray.Checked)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.Hide();
                    this.notifyIcon1.Visible = true;
                } else
                {
                    this.ShowInTaskbar = true;
                }
            }
        }

        /// <summary>
        /// With minimize-to-tray ticked, minimizing hides the form and shows the tray icon; any
        /// other window state just keeps the taskbar button. With it unticked nothing happens.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.chkMinimizeToTray.Checked)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.Hide();
                    this.notifyIcon1.Visible = true;
                } else
                {
                    this.ShowInTaskbar = true;
                }
            }
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Undoes the tray state: the form is shown, restored to normal, the tray icon hidden and
        /// the taskbar button shown.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.notifyIcon1.Visible = false;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// SelectedText is the highlighted text in the combo's edit portion, which can differ from
        /// the selected item; the SelectedValueChanged handler below sets ManualTargetCamera from
        /// the item itself.
        /// </summary>
        private void camera1Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ManualTargetCamera = this.camera1Combo.SelectedText;
        }

        /// <summary>
        /// Here "running" is judged by btnStart being disabled, not by btnStop2. After
        /// confirmation, the chosen camera name is sent one character per packet over ComPort.
        /// </summary>
        private void btnBurnCamera_Click(object sender, EventArgs e)
        {
            if (!this.btnStart.Enabled)
            {
                // Nothing is written while another operation holds BlockComPort, so two writers
                // never interleave packets.
                if (MessageBox.Show("This feature overrides the name of the camera that the lightgun will try to autodetect on the system, only required for rare circumstances when a camera module has been replaced.", "Continue?", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK && !this.BlockComPort)
                {
                    // The UI thread sleeps for the whole send: 100 ms here plus 15 × 50 ms in the
                    // loop, about 850 ms in all.
                    this.BlockComPort = true;
                    Thread.Sleep(100);
                    // Each packet is 7 bytes framed by 0xAA and 0xBB. Byte 1 holds a fixed command
                    // value, byte 3 the character index 0 to 14, byte 5 the character code, and
                    // bytes 2 and 4 stay zero.
                    byte[] data = new byte[7];
                    
                    data[0] = 0xAA; 
                    data[1] = 0x00;
                    data[2] = 0x00;
                    data[3] = 0x00;
                    data[4] = 0x00;
                    data[5] = 0x00;
                    data[6] = 0xBB;

                    String cameraname = this.ManualTargetCamera;
                    // The modal box shows the name about to be written; the send continues once it
                    // is closed.
                    MessageBox.Show(cameraname);

                    // Names are padded with spaces to 15 characters, and only the first 15 of a
                    // longer name are sent. For example "Cam" becomes "Cam" followed by 12 spaces,
                    // sent as 15 packets.
                    while (cameraname.Length < 15)
                    {
                        cameraname += " ";
                    }

                    char[] nameChars = cameraname.ToCharArray();
                    
                    data[1] = 0x67; 

                    try
                    {
                        for (int index = 0; index < 15; index++)
                        {
                            data[3] = (byte)index;
                            // Convert.ToByte on a char throws OverflowException for codes above
                            // 255, which ends the send partway.
                            data[5] = System.Convert.ToByte(nameChars[index]);

                            this.ComPort.Write(data, 0, 7);// write data into port

                            // A 50 ms pause follows every packet, including the last.
                            Thread.Sleep(50);

                        }
                    }
                    finally
                    {
                        // The block is released whether or not a write throws.
                        this.BlockComPort = false;
                    }
                }
            } else
            {
                MessageBox.Show("Please start Lorlevik Lightgun first.");
            }
        }

        /// <summary>
        /// The guard avoids reading SelectedItem with an empty list or with no selection (index
        /// -1).
        /// </summary>
        private void camera1Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.camera1Combo.Items.Count > 0 && this.camera1Combo.SelectedIndex > -1)
            {
                this.ManualTargetCamera = this.camera1Combo.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Setting Handled drops the keystroke. Control characters such as backspace always pass;
        /// contrast accepts digits only, with no sign or decimal point.
        /// </summary>
        private void txtCameraContrast_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Brightness also accepts a minus sign, at any position.
        /// </summary>
        private void txtCameraBrightness_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exposure accepts digits and a minus sign.
        /// </summary>
        private void txtExposure_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zoom, hue, saturation, white balance, filter radius and sleep period below all accept
        /// digits only.
        /// </summary>
        private void txtCameraZoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }


        private void txtHue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtSaturation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtWhiteBal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtFilterRadius_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtSleepPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Jitter accepts digits and a single decimal point. The second check looks at the text
        /// already in the box, so the first '.' gets through and any later one is dropped.
        /// </summary>
        private void txtJitter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The six color component boxes below accept digits only, so no sign or fraction can be
        /// typed.
        /// </summary>
        private void txtColorPrimaryR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtColorPrimaryG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtColorPrimaryB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtColorSecondaryR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtColorSecondaryG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtColorSecondaryB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Border offset accepts digits only; the border widths below also accept one decimal
        /// point.
        /// </summary>
        private void txtBorderOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtPrimaryBorderWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtSecondaryBorderWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// X offset accepts digits, a minus sign and one decimal point, since offsets can be
        /// negative and fractional.
        /// </summary>
        private void txtXOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ratios accept digits and one decimal point but no minus sign.
        /// </summary>
        private void txtXRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Y offset uses the same rules as X offset.
        /// </summary>
        private void txtYOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtYRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// TV diagonal and height accept digits and one decimal point.
        /// </summary>
        private void txtTvDiag_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtTvHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Monitor selection accepts digits only.
        /// </summary>
        private void txtSelectMonitorForBorder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows rchRecoil and loads the embedded "Lightgun.Recoil.rtf" into it.
        /// GetManifestResourceStream returns null when no such resource exists, and then the box is
        /// shown unchanged. Closing streamReader also closes s.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.rchRecoil.Visible = true;
            Stream s = this.GetType().Assembly.GetManifestResourceStream("Lightgun.Recoil.rtf");

            if (s != null)
            {
                StreamReader streamReader = new StreamReader(s);
                this.rchRecoil.LoadFile(s, RichTextBoxStreamType.RichText);
                streamReader.Close();
            }
        }

        private void chkEnableRecoil_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckBox toggles Checked before raising Click, so Checked holds the new state here.
        /// Ticking without the terms is undone at once; unticking shows no message.
        /// </summary>
        private void chkEnableRecoil_Click(object sender, EventArgs e)
        {
            if (this.chkEnableRecoil.Checked)
            {
                if (!this.chkRecoilTerms.Checked)
                {
                    this.chkEnableRecoil.Checked = false;
                    MessageBox.Show("Please read the recoil terms and conditions and tick the box to indicate you have done so.");
                } else
                {
                    MessageBox.Show("Please ensure that any loud recoil noises are kept a safe distance away from yours or anyone else's ears, especially children.");
                }
            }
        }

        /// <summary>
        /// Unlike the other presets, this one saves and pushes to the lightguns without checking
        /// the enable and terms boxes.
        /// </summary>
        private void btnRecoilPresetAutomaticDefault_Click(object sender, EventArgs e)
        {
            this.radTriggerRecoilRepeat.Checked = true;
            this.trkRecoilSlider.Value = 50;
            this.trkStartDelay.Value = 0;
            this.trkDelayBetweenPulses.Value = 9;
            this.RecoilUpdateAndSave();
        }

        private void label128_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unticking the terms forces recoil off. That change is made in code, which raises
        /// CheckedChanged but not Click, so the recoil prompts above do not appear.
        /// </summary>
        private void chkRecoilTerms_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chkRecoilTerms.Checked)
            {
                this.chkEnableRecoil.Checked = false;
            }
        }


        /// <summary>
        /// Derives the height of a 16:9 screen from its diagonal: height = diagonal / sqrt(1 +
        /// (16/9)²), where 256/81 is (16/9)². For 50: 2500 / 4.1605 ≈ 600.9, and its square root ≈
        /// 24.51. An empty box is treated as 50, so the height then shows 24.51. The height is in
        /// whatever unit the diagonal was entered in.
        /// </summary>
        private void txtTvDiag_TextChanged(object sender, EventArgs e)
        {
            String txtDiag = this.txtTvDiag.Text;
            if (txtDiag == "")
            {
                txtDiag = "50";
            }
            // Text that is no number yet, such as a lone decimal point, leaves the height as it is.
            Double double_diagonal;
            if (!Double.TryParse(txtDiag, out double_diagonal))
            {
                return;
            }

            Double double_diagonal_sqrd = double_diagonal * double_diagonal;

            Double double_divisor_169 = 256;
            double_divisor_169 /= 81;
            double_divisor_169 += 1;
            double_diagonal_sqrd /= double_divisor_169;
            double_diagonal_sqrd = Math.Sqrt(double_diagonal_sqrd);

            // Rounds to two decimals, with midpoints going to the even digit.
            this.txtTvHeight.Text = Math.Round(double_diagonal_sqrd, 2, MidpointRounding.ToEven).ToString();
        }

        private void btnCalibrationHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("If you hold left on the DPad for 3 seconds then the mouse cursor will go to the middle of the screen.  Shoot it once to calibrate or pump action to cancel.  If you tick autosave then it will also save the new calibration value in your config.  Requires stop/start of lightgun to enable DPad calibration mode.");
        }

        /// <summary>
        /// SerialName is split on spaces: the first part becomes the selected lightgun name and the
        /// second its COM port. It must have at least two parts, or indexing [1] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void btnSelectLightgun_Click(object sender, EventArgs e)
        {
            if (this.lstCom.SelectedIndex > -1)
            {
                this.txtSelectedLightgun.Text = ((SerialLorlevik)this.lstCom.SelectedItem).SerialName.Split(new char[] { ' ' })[0];
                this.SelectedLightgunComPort = ((SerialLorlevik)this.lstCom.SelectedItem).SerialName.Split(new char[] { ' ' })[1];
            }
        }

        /// <summary>
        /// Clears the current selection before RefreshLightguns rebuilds the list, so no stale port
        /// stays selected.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            this.txtSelectedLightgun.Text = "";
            this.SelectedLightgunComPort = "";
            this.RefreshLightguns();
        }

        /// <summary>
        /// Focus moves to txtAlignX whenever the alignment tab is entered.
        /// </summary>
        private void tabAlignment_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = this.txtAlignX;
        }

        private void btnRefreshCameraList_Click(object sender, EventArgs e)
        {
            this.LoadVideoDevices();
        }

        private void txtXOffset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double XOff = Convert.ToDouble(this.txtXOffset.Text);
                Double XOffBorder = Convert.ToDouble(this.txtXOffsetBorder.Text);
                this.txtOffSetXTotal.Text = (XOff + XOffBorder).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Total X ratio = ratio × border ratio, e.g. 2 × 0.5 = 1. Parse failures are ignored as
        /// above.
        /// </summary>
        private void txtXRatio_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double XRatio = Convert.ToDouble(this.txtXRatio.Text);
                Double XRatioBorder = Convert.ToDouble(this.txtXRatioBorder.Text);
                this.txtRatioXTotal.Text = (XRatio * XRatioBorder).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Total Y offset = offset + border offset − sight offset, e.g. 2 + 1.5 − 0.5 = 3. All
        /// three boxes must parse, or the total is left unchanged.
        /// </summary>
        private void txtYOffset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double YOff = Convert.ToDouble(this.txtYOffset.Text);
                Double YOffBorder = Convert.ToDouble(this.txtYOffsetBorder.Text);
                Double YSightOff = Convert.ToDouble(this.txtYSightOffset.Text);
                this.txtOffsetYTotal.Text = (YOff + YOffBorder - YSightOff).ToString();
            }
            catch
            {
            }
        }

        private void txtYRatio_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double YRatio = Convert.ToDouble(this.txtYRatio.Text);
                Double YRatioBorder = Convert.ToDouble(this.txtYRatioBorder.Text);
                this.txtRatioYTotal.Text = (YRatio * YRatioBorder).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the X offset sum so that editing either input updates the total.
        /// </summary>
        private void txtXOffsetBorder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double XOff = Convert.ToDouble(this.txtXOffset.Text);
                Double XOffBorder = Convert.ToDouble(this.txtXOffsetBorder.Text);
                this.txtOffSetXTotal.Text = (XOff + XOffBorder).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the X ratio product for edits to the border ratio.
        /// </summary>
        private void txtXRatioBorder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double XRatio = Convert.ToDouble(this.txtXRatio.Text);
                Double XRatioBorder = Convert.ToDouble(this.txtXRatioBorder.Text);
                this.txtRatioXTotal.Text = (XRatio * XRatioBorder).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the Y offset sum, sight offset included, for edits to the border offset.
        /// </summary>
        private void txtYOffsetBorder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double YOff = Convert.ToDouble(this.txtYOffset.Text);
                Double YOffBorder = Convert.ToDouble(this.txtYOffsetBorder.Text);
                Double YSightOff = Convert.ToDouble(this.txtYSightOffset.Text);
                this.txtOffsetYTotal.Text = (YOff + YOffBorder - YSightOff).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the Y ratio product for edits to the border ratio.
        /// </summary>
        private void txtYRatioBorder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double YRatio = Convert.ToDouble(this.txtYRatio.Text);
                Double YRatioBorder = Convert.ToDouble(this.txtYRatioBorder.Text);
                this.txtRatioYTotal.Text = (YRatio * YRatioBorder).ToString();
            }
            catch
            {
            }
        }


    }
}
