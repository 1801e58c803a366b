using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Lightgun
{
    /// <summary>
    /// Handlers the designer wires and methods the code calls that are not written yet. Each is
    /// empty so that the program builds and starts; the jobs they belong to fill them.
    /// </summary>
    public partial class Form1 : Form
    {
        // Lightguns found and connected
        private void timerCheckForLightguns_Tick(object sender, EventArgs e)
        {
            RefreshLightguns();
        }

        // Aim
        private void FilterImage1(ref BitmapData bitmapData, ref BitmapData greyBMdata, int left, int top, int width, int height)
        {
        }

        // Border window
        /// <summary>
        /// With the secondary border on, Border.cs draws the primary frame, whose colour the camera
        /// looks for, Ws pixels inside the area the border covers (the whole screen, or the 4:3
        /// band between the black bars), so the camera's 0 to 100 spans that inset frame. MoveMouse
        /// multiplies the aim by the border ratios and adds the border offsets (in percent of the
        /// screen) after the alignment's own, so these stretch the frame back over the area: the
        /// offset is Ws as a percent of the screen, the ratio is the area less 2 Ws over the area.
        /// Otherwise they are neutral: offset 0, ratio 1.
        /// </summary>
        private void AutoAdjustBorderOffsets()
        {
            double XOffset = 0, YOffset = 0, XRatio = 1, YRatio = 1;
            if (chkShowPrimaryBorder.Checked && chkEnableSecondaryBorder.Checked && chkAutoAdjustAlignmentBorder.Checked)
            {
                // The same sizes as Border.cs: the primary screen, the width a percent of its height.
                double S_width = Screen.PrimaryScreen.Bounds.Width;
                double S_height = Screen.PrimaryScreen.Bounds.Height;
                int Ws = Convert.ToInt16(Convert.ToDouble("0" + txtSecondaryBorderWidth.Text) / 100 * S_height);
                int BorderW = 0;
                if (chk43Border.Checked)
                {
                    BorderW = Convert.ToInt32(S_width / (chkMednafenBorder.Checked ? 6.5 : 8));
                }
                double AreaW = S_width - 2 * BorderW;
                XOffset = Ws / S_width * 100;
                YOffset = Ws / S_height * 100;
                XRatio = (AreaW - 2 * Ws) / AreaW;
                YRatio = (S_height - 2 * Ws) / S_height;
            }
            txtXOffsetBorder.Text = XOffset.ToString();
            txtYOffsetBorder.Text = YOffset.ToString();
            txtXRatioBorder.Text = XRatio.ToString();
            txtYRatioBorder.Text = YRatio.ToString();
        }

        /// <summary>
        /// Registers hotkey id 0 again with the chosen modifier and key, and saves the border
        /// settings, the hotkey among them.
        /// </summary>
        private void btnUpdateBorderHotKey_Click(object sender, EventArgs e)
        {
            UnregisterHotKey(this.Handle, 0);
            RegisterHotKey(this.Handle, 0, ((ButtonAssignment)cbBorderKeyMod.SelectedItem).ButtonValue, ((ButtonAssignment)cbBorderKey.SelectedItem).ButtonValue);
            SaveConfigSettingsBorder();
        }

        private void chk43Border_CheckedChanged(object sender, EventArgs e)
        {
            AutoAdjustBorderOffsets();
        }

        private void chkShowPrimaryBorder_CheckedChanged(object sender, EventArgs e)
        {
            AutoAdjustBorderOffsets();
        }

        private void txtPrimaryBorderWidth_TextChanged(object sender, EventArgs e)
        {
            AutoAdjustBorderOffsets();
        }

        private void txtSecondaryBorderWidth_TextChanged(object sender, EventArgs e)
        {
            AutoAdjustBorderOffsets();
        }

        // Recoil
        private void btnRecoilOutputsSave_Click(object sender, EventArgs e)
        {
            RecoilUpdateAndSave();
        }

        private void txtRecoilStrengthLightgunB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        // Recoil outputs: TCP server and MAME outputs client
        private void ProcessTcpMessage(string message)
        {
        }

        private void btnStopRumbleServer_Click(object sender, EventArgs e)
        {
        }

        private void btnSendTcpMessage_Click(object sender, EventArgs e)
        {
        }

        private void btnTestQuery_Click(object sender, EventArgs e)
        {
        }

        private void btnStartClientMame_Click(object sender, EventArgs e)
        {
        }

        private void timerMame_Tick(object sender, EventArgs e)
        {
        }

        // Firmware Upgrade tab
        private void btnRefreshLightgun_Click(object sender, EventArgs e)
        {
            // The same choice GetLightguns makes: the registry scan once WMI proved slow.
            if (BlueToothIssue == true)
            {
                RefreshLightgunBoxBT();
            }
            else
            {
                RefreshLightgunBox();
            }
        }

        private void btnGetLightgunInfo_Click(object sender, EventArgs e)
        {
            if (btnStop2.Enabled == false && SelectedLightgunComPort != "" && txtSelectedLightgun.Text != "")
            {
                try
                {
                    GetLightgunInfo();
                }
                catch
                {
                    MessageBox.Show("Make sure lightguns are not in use.");
                }
            }
            else
            {
                MessageBox.Show("Please stop Lightgun(s) running before using this option and make sure a Lightgun is selected in the list box that is connected.");
            }
        }

        /// <summary>
        /// Asks the selected gun for its firmware version (101, two bytes) and its camera name
        /// (102, 15 space padded bytes) and shows both in txtLightgunInfo.
        /// </summary>
        private void GetLightgunInfo()
        {
            BlockComPort = true;
            try
            {
                ComPort = new System.IO.Ports.SerialPort(SelectedLightgunComPort);
                ComPort.BaudRate = 115200;
                ComPort.RtsEnable = true;
                ComPort.DtrEnable = true;
                ComPort.ReadTimeout = 500;
                ComPort.Open();

                byte[] buf = new byte[7] { 170, 101, 0, 0, 0, 0, 187 };
                ComPort.Write(buf, 0, 7);
                int v = ComPort.ReadByte();
                int v2 = ComPort.ReadByte();

                buf[1] = 102;
                ComPort.Write(buf, 0, 7);
                char[] cameraName = new char[15];
                for (int i = 0; i < 15; i++)
                {
                    cameraName[i] = Convert.ToChar(ComPort.ReadByte());
                }

                txtLightgunInfo.Text = "Lightgun Firmware: v" + v + "." + v2 + Environment.NewLine + "CameraName: " + new string(cameraName).TrimEnd();
            }
            finally
            {
                if (ComPort != null)
                {
                    ComPort.Close();
                }
                ComPort = null;
                BlockComPort = false;
            }
        }

        /// <summary>
        /// The thread UpdateLightgun starts: flashes firmware\<FirmwareUpgradeLightgunType>.hex
        /// beside the exe to FirmwareUpgradeComPort (the gun's board is a Leonardo). A failure is
        /// left in lblResult, which timerFirmwareUpdate_Tick then keeps instead of "Complete".
        /// </summary>
        private void UpdateFirmware()
        {
            try
            {
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                var uploader = new ArduinoUploader.ArduinoSketchUploader(
                new ArduinoUploader.ArduinoSketchUploaderOptions()
                {
                    FileName = path + "\\firmware\\" + FirmwareUpgradeLightgunType + ".hex",
                    PortName = FirmwareUpgradeComPort,
                    ArduinoModel = ArduinoUploader.Hardware.ArduinoModel.Leonardo
                });
                uploader.UploadSketch();
            }
            catch (Exception ex)
            {
                Invoke(new Action(() => lblResult.Text = "Failed: " + ex.Message));
            }
        }

        private void btnSaveLightgun_Click(object sender, EventArgs e)
        {
            btnSelectLightgun_Click(sender, e);
        }

        /// <summary>
        /// Sends the frame [170, txtCustomSerial1..5, 187] to the selected gun and shows the bytes
        /// it answers in txtSerialResponse.
        /// </summary>
        private void btnSendSerial_Click(object sender, EventArgs e)
        {
            try
            {
                using (var port = new System.IO.Ports.SerialPort(SelectedLightgunComPort, 115200))
                {
                    port.RtsEnable = true;
                    port.DtrEnable = true;
                    port.Open();
                    byte[] buf = new byte[7] { 170, Convert.ToByte(txtCustomSerial1.Text), Convert.ToByte(txtCustomSerial2.Text), Convert.ToByte(txtCustomSerial3.Text), Convert.ToByte(txtCustomSerial4.Text), Convert.ToByte(txtCustomSerial5.Text), 187 };
                    port.Write(buf, 0, 7);
                    System.Threading.Thread.Sleep(100);
                    string response = "";
                    while (port.BytesToRead > 0)
                    {
                        response += port.ReadByte() + " ";
                    }
                    txtSerialResponse.Text = response.Trim();
                }
            }
            catch (Exception ex)
            {
                txtSerialResponse.Text = ex.Message;
            }
        }

        // Profiles
        private void btnSelectProfile_Click(object sender, EventArgs e)
        {
        }

        private void btnCopyProfile_Click(object sender, EventArgs e)
        {
        }

        // Pedal
        private void btnSavePedal_Click(object sender, EventArgs e)
        {
        }
    }
}
