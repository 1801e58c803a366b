using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Lightgun
{
    /// <summary>
    /// Handlers and methods grouped by what they serve: lightgun refresh, aim, border window,
    /// recoil outputs, firmware upgrade tab, alignment.
    /// </summary>
    public partial class Form1 : Form
    {
        // Lightguns found and connected
        private void timerCheckForLightguns_Tick(object sender, EventArgs e)
        {
            // Mono disables this window while a message box is open, and every button then reads
            // Enabled == false: the refresh reads the buttons' own state, as on Windows.
            bool enabled = Enabled;
            Enabled = true;
            RefreshLightguns();
            Enabled = enabled;
        }

        // Aim
        /// <summary>
        /// One frame of a running gun's camera (on the camera's thread) through the aim pipeline,
        /// as packed 24-bit pixels, with the gun's port and firmware version as the pipeline's.
        /// Under the gun's port lock and the one pipeline lock, so two guns' frames never mix.
        /// With "Show Raw Video" ticked the frame shows in the gun's Raw Camera picture.
        /// </summary>
        internal void ProcessLightgunFrame(LorlevikLightgun lightgun, Bitmap frame)
        {
            lock (lightgun.ComPort)
            {
                lock (PipelineLock)
                {
                    ComPort = lightgun.ComPort;
                    MainVersion = lightgun.intMainVersion;
                    MainVersionSub = lightgun.intMainVersionSub;
                    // The scan window found in one gun's frame is not where the other gun's
                    // camera sees the screen: a frame of the other gun scans the whole frame.
                    if (PipelineOwner != lightgun.lightgunOwner) GotNewLastReadings = false;
                    PipelineOwner = lightgun.lightgunOwner;
                    PipelineGun = lightgun;
                    // A calibration request and the calibration found are the frame's gun's own.
                    boolPerformCalibration = lightgun.boolPerformCalibration;
                    NewCalibrationX = lightgun.NewCalibrationX;
                    NewCalibrationY = lightgun.NewCalibrationY;
                    BitmapData frameData = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    try
                    {
                        ProcessImageNew(frameData.Scan0, frameData.Stride * frameData.Height, frame.Width, frame.Height);
                    }
                    finally
                    {
                        frame.UnlockBits(frameData);
                        lightgun.boolPerformCalibration = boolPerformCalibration;
                        lightgun.NewCalibrationX = NewCalibrationX;
                        lightgun.NewCalibrationY = NewCalibrationY;
                    }
                }
            }
            if (chkShowRawVideo.Checked)
            {
                ShowImage(lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunB ? pbShapeRawB : pbShapeRawA, new Bitmap(frame, frame.Width / 2, frame.Height / 2));
            }
        }

        /// <summary>
        /// Puts a picture drawn on the camera's thread into a Main tab picture box, on the form's
        /// thread (the camera's thread never waits for it).
        /// </summary>
        void ShowImage(PictureBox pictureBox, Image image)
        {
            BeginInvoke(new Action(() =>
            {
                Image old = pictureBox.Image;
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox.Image = image;
                if (old != null) old.Dispose();
            }));
        }

        /// <summary>
        /// The half-size mask of the scan window (left, top, width, height in frame pixels): a mask
        /// pixel is 255 when one of its 2x2 source pixels passes CheckAPixel, else 0. The raw
        /// path's bitmapData is the whole frame; it is moved onto the window, as the JPEG paths
        /// lock only the window, so that CheckAPixel's corners are window pixels in every path.
        /// </summary>
        private unsafe void FilterImage1(ref BitmapData bitmapData, ref BitmapData greyBMdata, int left, int top, int width, int height)
        {
            if (!UseJpegFrames)
            {
                bitmapData.Scan0 = bitmapData.Scan0 + top * bitmapData.Stride + left * 3;
                bitmapData.Width = width;
                bitmapData.Height = height;
            }
            byte* grey = (byte*)greyBMdata.Scan0;
            for (int y = 0; y < greyBMdata.Height; y++)
            {
                for (int x = 0; x < greyBMdata.Width; x++)
                {
                    bool match = CheckAPixel(x * 2, y * 2, bitmapData) || CheckAPixel(x * 2 + 1, y * 2, bitmapData)
                        || CheckAPixel(x * 2, y * 2 + 1, bitmapData) || CheckAPixel(x * 2 + 1, y * 2 + 1, bitmapData);
                    grey[y * greyBMdata.Stride + x] = (byte)(match ? 255 : 0);
                }
            }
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
                XOffset = Ws / AreaW * 100;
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
        /// <summary>
        /// A recoil line for one gun: "1" (slot A) or "2" (slot B), then the command for its
        /// solenoid: "S" one recoil pulse, "A1" automatic recoil on, "A0" automatic recoil off.
        /// Killed guns are skipped.
        /// </summary>
        private void ProcessTcpMessage(string message)
        {
            LorlevikLightgun.Owner owner = message.Substring(0, 1) == "1" ? LorlevikLightgun.Owner.LightgunA : LorlevikLightgun.Owner.LightgunB;
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.boolLightgunKilled || lightgun.lightgunOwner != owner) continue;
                switch (message.Substring(1))
                {
                    case "S": lightgun.TestSingleShotRecoil(); break;
                    case "A1": lightgun.TestAutomaticRecoilStart(); break;
                    case "A0": lightgun.TestAutomaticRecoilStop(); break;
                }
            }
        }

        /// <summary>
        /// The next line of a recoil server client; null, as at its end, when its connection
        /// breaks or the server is stopped while it is connected.
        /// </summary>
        static string ReadClientLine(System.IO.StreamReader reader)
        {
            try
            {
                return reader.ReadLine();
            }
            catch (System.IO.IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// Stops the server as CloseDown does, which frees its port for the next Start.
        /// </summary>
        private void btnStopRumbleServer_Click(object sender, EventArgs e)
        {
            requestProcessorThread.Abort();
            server.Stop();
            server = null;
            btnStartRumbleServer.Enabled = true;
            btnStartRumbleServer.ResetBackColor();
            btnStartRumbleServer.UseVisualStyleBackColor = true;
            btnStopRumbleServer.Enabled = false;
        }

        private void btnSendTcpMessage_Click(object sender, EventArgs e)
        {
            SendToRecoilServer(txtTcpMessageToSend.Text);
        }

        private void btnTestQuery_Click(object sender, EventArgs e)
        {
            SendToRecoilServer(txtTcpMessageToSend.Text.StartsWith("Q") ? txtTcpMessageToSend.Text : "Q" + txtTcpMessageToSend.Text);
        }

        /// <summary>
        /// Sends one line to the recoil server's port as a client would and shows the reply to a
        /// query (up to its CR) in txtTcpResponse.
        /// </summary>
        private void SendToRecoilServer(string message)
        {
            try
            {
                using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", Convert.ToInt32(txtTcpPort.Text)))
                {
                    recoilServerStream = client.GetStream();
                    recoilServerStream.ReadTimeout = 5000;
                    byte[] line = System.Text.Encoding.ASCII.GetBytes(message + "\n");
                    recoilServerStream.Write(line, 0, line.Length);
                    if (message.StartsWith("Q"))
                    {
                        string reply = "";
                        for (int b = recoilServerStream.ReadByte(); b != 13 && b != -1; b = recoilServerStream.ReadByte()) reply += (char)b;
                        txtTcpResponse.Text = reply;
                    }
                    recoilServerStream.Close();
                }
            }
            catch (Exception ex)
            {
                txtTcpResponse.Text = ex.Message;
            }
        }

        private void btnStartClientMame_Click(object sender, EventArgs e)
        {
            timerMame.Enabled = true;
            timerMame_Tick(sender, e);
        }

        /// <summary>
        /// Connects to MAME's network outputs on this machine at txtPortMame unless connected; a
        /// reader thread hands each line on and drops the connection when MAME goes away, so a
        /// later tick connects again.
        /// </summary>
        private void timerMame_Tick(object sender, EventArgs e)
        {
            if (clientMame != null) return;
            try
            {
                var client = new System.Net.Sockets.TcpClient("127.0.0.1", Convert.ToInt32(txtPortMame.Text));
                clientMame = client;
                streamMame = client.GetStream();
                new System.Threading.Thread(() => ReadMameOutputs(client)) { IsBackground = true }.Start();
            }
            catch (Exception)
            {
            }
        }

        void ReadMameOutputs(System.Net.Sockets.TcpClient client)
        {
            string line = "";
            try
            {
                var stream = client.GetStream();
                for (int b = stream.ReadByte(); b != -1; b = stream.ReadByte())
                {
                    if (b != 13 && b != 10)
                    {
                        line += (char)b;
                        continue;
                    }
                    string output = line;
                    if (output != "") BeginInvoke(new Action(() => ProcessMameLine(output)));
                    line = "";
                }
            }
            catch (Exception)
            {
                // MAME has gone, or the form has closed.
            }
            client.Close();
            if (clientMame == client) clientMame = null;
        }

        /// <summary>
        /// One of MAME's "name = value" lines: "mame_start = game" names the game, "mame_stop" ends
        /// it, the others are outputs, shown in txtOutput (all of them with chkShowAllMame, the
        /// recoil ones with chkShowRelevantMame). A recoil output (its name holds "recoil") that
        /// turns on gives a recoil pulse to the gun of the first 1 or 2 in its name, or to both.
        /// </summary>
        void ProcessMameLine(string line)
        {
            string[] parts = line.Split(new[] { '=' }, 2);
            string name = parts[0].Trim(), value = parts.Length > 1 ? parts[1].Trim() : "", previous;
            if (name == "mame_start" || name == "mame_stop")
            {
                txtMameGame.Text = name == "mame_start" ? value : "";
                mameOutputs.Clear();
                return;
            }
            bool recoil = name.ToLower().Contains("recoil");
            if (chkShowAllMame.Checked || (recoil && chkShowRelevantMame.Checked)) txtOutput.AppendText(line + Environment.NewLine);
            mameOutputs.TryGetValue(name, out previous);
            mameOutputs[name] = value;
            if (recoil && value != "0" && (previous == null || previous == "0"))
            {
                int player = name.IndexOfAny(new[] { '1', '2' });
                ProcessRecoilMessage((player < 0 ? "B" : name.Substring(player, 1)) + "S");
            }
        }

        /// <summary>
        /// A calibration asked for over TCP (ACB, BCB) or by the Q/W hotkeys, taken once by the
        /// gun of its slot.
        /// </summary>
        bool TakeForcedCalibration()
        {
            bool slotB = PipelineOwner == LorlevikLightgun.Owner.LightgunB;
            if (slotB ? ForceCalibrationB != 1 : ForceCalibration != 1) return false;
            if (slotB) ForceCalibrationB = 0; else ForceCalibration = 0;
            return true;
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
                int major = ComPort.ReadByte();
                int minor = ComPort.ReadByte();

                buf[1] = 102;
                ComPort.Write(buf, 0, 7);
                char[] cameraName = new char[15];
                for (int i = 0; i < cameraName.Length; i++)
                {
                    cameraName[i] = Convert.ToChar(ComPort.ReadByte());
                }

                txtLightgunInfo.Text = "Lightgun Firmware: v" + major + "." + minor + Environment.NewLine + "CameraName: " + new string(cameraName).TrimEnd();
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

        // Alignment and offsets
        /// <summary>
        /// An alignment arrow moves the aim that way on the screen, by 1 (a Fine arrow by 0.1) in the
        /// units of txtAdjustX/Y, player A's calibration in percent of the camera frame, which
        /// ProcessImageNew reads at each frame; Alignment X/Y show the new values and the profile
        /// keeps them, and so does player A's gun when calibrations are saved on the gun, as its
        /// start reads them from it.
        /// </summary>
        private void MoveAlignment(double stepX, double stepY)
        {
            double x, y;
            double.TryParse(txtAdjustX.Text, out x);
            double.TryParse(txtAdjustY.Text, out y);
            x = Math.Round(x + stepX, 2);
            y = Math.Round(y + stepY, 2);
            txtAdjustX.Text = txtAlignX.Text = x.ToString();
            txtAdjustY.Text = txtAlignY.Text = y.ToString();
            SaveAlignment();
            if (!chkAutosaveCalibrationOnLightgun.Checked) return;
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (!lightgun.boolLightgunKilled && lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA) lightgun.StoreCalibration(x, y);
            }
        }

        private void pbAlignUp_Click(object sender, EventArgs e)
        {
            MoveAlignment(0, -1);
        }

        private void pbAlignDown_Click(object sender, EventArgs e)
        {
            MoveAlignment(0, 1);
        }

        private void pbAlignLeft_Click(object sender, EventArgs e)
        {
            MoveAlignment(-1, 0);
        }

        private void pbAlignRight_Click(object sender, EventArgs e)
        {
            MoveAlignment(1, 0);
        }

        private void pbAlignUpFine_Click(object sender, EventArgs e)
        {
            MoveAlignment(0, -0.1);
        }

        private void pbAlignDownFine_Click(object sender, EventArgs e)
        {
            MoveAlignment(0, 0.1);
        }

        private void pbAlignLeftFine_Click(object sender, EventArgs e)
        {
            MoveAlignment(-0.1, 0);
        }

        private void pbAlignRightFine_Click(object sender, EventArgs e)
        {
            MoveAlignment(0.1, 0);
        }
    }
}
