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
        }

        private void txtRecoilStrengthLightgunB_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        }

        private void btnGetLightgunInfo_Click(object sender, EventArgs e)
        {
        }

        private void GetLightgunInfo()
        {
        }

        private void UpdateFirmware()
        {
        }

        private void btnSaveLightgun_Click(object sender, EventArgs e)
        {
        }

        private void btnSendSerial_Click(object sender, EventArgs e)
        {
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
