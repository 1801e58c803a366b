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
        private void AutoAdjustBorderOffsets()
        {
        }

        private void btnUpdateBorderHotKey_Click(object sender, EventArgs e)
        {
        }

        private void chk43Border_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkShowPrimaryBorder_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtPrimaryBorderWidth_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSecondaryBorderWidth_TextChanged(object sender, EventArgs e)
        {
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
    }
}
