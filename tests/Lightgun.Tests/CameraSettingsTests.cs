using System.Drawing;
using System.IO;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class CameraSettingsTests
    {
        /// <summary>
        /// With gun A running on the camera stand-in, the Main tab's Get shows its camera's
        /// brightness (a video property) and exposure (a camera-control property); Set, then Get,
        /// shows the value typed; Set with no number in the box ("-", which the boxes let through)
        /// sets nothing.
        /// </summary>
        [Fact]
        public void GetShowsAndSetChangesPlayerAsCameraBrightnessAndExposure()
        {
            AimTests.ShowCamera(new Rectangle(160, 120, 320, 240));
            try
            {
                using (var gun = new StandInDevice("Blue", 87))
                using (var app = AimTests.StartRunning())
                {
                    Assert.True(gun.WaitForFrame(f => f[1] == 40, 10000));
                    app.Ui(f => f.tabMain.SelectedTab = f.tabAdvanced);

                    app.Ui(f => f.btnGetCameraBrightness.PerformClick());
                    app.Ui(f => f.btnGetExposure.PerformClick());
                    Assert.Equal("128", app.Ui(f => f.txtCameraBrightness.Text));
                    Assert.Equal("-6", app.Ui(f => f.txtExposure.Text));

                    app.Ui(f => { f.txtCameraBrightness.Text = "40"; f.btnSetCameraBrightness.PerformClick(); f.txtCameraBrightness.Text = ""; });
                    app.Ui(f => { f.txtExposure.Text = "-3"; f.btnSetExposure.PerformClick(); f.txtExposure.Text = ""; });
                    app.Ui(f => f.btnGetCameraBrightness.PerformClick());
                    app.Ui(f => f.btnGetExposure.PerformClick());
                    Assert.Equal("40", app.Ui(f => f.txtCameraBrightness.Text));
                    Assert.Equal("-3", app.Ui(f => f.txtExposure.Text));

                    app.Ui(f => { f.txtHue.Text = "-"; RunningForm.Click(f, "btnSetHue_Click_1"); });
                    app.Ui(f => { f.txtExposure.Text = "-"; f.btnSetExposure.PerformClick(); });
                    app.Ui(f => f.btnGetExposure.PerformClick());
                    Assert.Equal("-3", app.Ui(f => f.txtExposure.Text));
                }
            }
            finally
            {
                File.Delete(AimTests.Camera);
            }
        }
    }
}
