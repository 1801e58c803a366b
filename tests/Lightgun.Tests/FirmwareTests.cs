using System;
using System.IO;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    /// <summary>
    /// The Firmware Upgrade tab with the guns stopped: a stand-in gun is listed with Refresh and
    /// picked with Select Lightgun, as a user does, then asked for its info or flashed.
    /// </summary>
    [Collection("Form1")]
    public class FirmwareTests
    {
        static void SelectOnlyGun(RunningForm app, string name)
        {
            app.Ui(f => RunningForm.Click(f, "btnRefreshLightgun_Click"));
            Assert.Equal(1, app.Ui(f => f.lstCom.Items.Count));
            app.Ui(f => { f.lstCom.SelectedIndex = 0; RunningForm.Click(f, "btnSelectLightgun_Click"); });
            Assert.Equal(name, app.Ui(f => f.txtSelectedLightgun.Text));
        }

        [Fact]
        public void GetInfoShowsTheGunsFirmwareVersionAndCameraName()
        {
            using (var gun = new StandInDevice("Red", 80))
            using (var app = new RunningForm("7"))
            {
                gun.VersionMain = 2;
                gun.VersionSub = 1;
                gun.CameraName = "LorlevikCam7";
                SelectOnlyGun(app, "LorlevikLightgun-Red");
                app.Ui(f => RunningForm.Call(f, "GetLightgunInfo"));
                Assert.Equal("Lightgun Firmware: v2.1" + Environment.NewLine + "CameraName: LorlevikCam7", app.Ui(f => f.txtLightgunInfo.Text));
            }
        }

        /// <summary>
        /// A Black gun found by the registry scan (BlueToothIssue) gets firmware\LightgunFirmwareBlack.hex
        /// (here one data record, a frame the stand-in logs); a gun unplugged before the upload
        /// leaves the failure in lblResult and the program running.
        /// </summary>
        [Fact]
        public void UpdateFirmwareFlashesTheSelectedTypesFileOrShowsTheFailure()
        {
            string hex = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "firmware", "LightgunFirmwareBlack.hex");
            string placeholder = File.ReadAllText(hex);
            try
            {
                File.WriteAllText(hex, ":07000000AA0102030405BB85\n:00000001FF\n");
                using (var gun = new StandInDevice("Black", 81))
                using (var app = new RunningForm("8", config => config.Replace("key=\"BlueToothIssue\" value=\"0\"", "key=\"BlueToothIssue\" value=\"1\"")))
                {
                    SelectOnlyGun(app, "LorlevikLightgun-Black/Gray");
                    app.Ui(f => RunningForm.Call(f, "UpdateLightgun", false, null));
                    Assert.True(app.WaitUntil(() => app.Ui(f => f.lblResult.Text) == "Complete", 10000));
                    Assert.True(gun.WaitForFrame(frame => frame[1] == 1 && frame[5] == 5, 1000));

                    gun.Dispose();
                    app.Ui(f => RunningForm.Call(f, "UpdateLightgun", false, null));
                    Assert.True(app.WaitUntil(() => app.Ui(f => f.lblResult.Text).StartsWith("Failed"), 10000));
                    Assert.True(app.WaitUntil(() => app.Ui(f => f.btnUpdate.Enabled), 5000));
                }
            }
            finally
            {
                File.WriteAllText(hex, placeholder);
            }
        }
    }
}
