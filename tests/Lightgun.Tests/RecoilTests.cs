using System.Linq;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class RecoilTests
    {
        /// <summary>
        /// Skips the first from frames and keeps commands 161 to 171, each as bytes 1-5 joined with
        /// commas; for example, command 162 with 45, 3, 45, 20 gives "162,45,3,45,20".
        /// </summary>
        static string[] RecoilFrames(StandInDevice gun, int from)
        {
            return gun.Frames.Skip(from).Where(frame => frame[1] >= 161 && frame[1] <= 171)
                .Select(frame => string.Join(",", frame.Skip(1).Take(5))).ToArray();
        }

        /// <summary>
        /// Save sends the Recoil tab's settings as LightgunMono's AssignRecoil (the strength 0-10
        /// as 0-100); saved with the terms unticked, the running gun's recoil is switched off (161 [0]).
        /// </summary>
        [Fact]
        public void SaveSendsTheTabsSettingsAndWithoutTheTermsSwitchesRecoilOff()
        {
            using (var gun = new StandInDevice("Blue", 94))
            using (var app = new RunningForm("5"))
            {
                app.Ui(f => f.chkLicense.Checked = true);
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Connected - Running", 10000));
                // Waiting for 101 lets the connection's setup frames arrive first, so they fall
                // before from and stay out of the comparison.
                Assert.True(gun.WaitForFrame(frame => frame[1] == 101, 3000));
                int from = gun.Frames.Count;
                app.Ui(f =>
                {
                    f.tabMain.SelectedTab = f.tabRecoil;
                    f.chkRecoilTerms.Checked = f.chkEnableRecoil.Checked = true;
                    f.radTriggerRecoilRepeat.Checked = true;
                    f.trkRecoilSlider.Value = 45;
                    f.trkStartDelay.Value = 3;
                    f.trkDelayBetweenPulses.Value = 20;
                    // A strength of 6 is sent as 60, which appears in "167,60,0,0,0".
                    f.trkRecoilStrength.Value = 6;
                    f.chkRecoilTrigger.Checked = f.chkRecoilPumpActionOnEvent.Checked = false;
                    f.chkRecoilTriggerOffscreen.Checked = f.chkRecoilBackLeft.Checked = f.chkRecoilFrontRight.Checked = true;
                    f.btnRecoilSave.PerformClick();
                });
                // The wait's result is ignored; the Equal below reports any missing or extra
                // frame.
                app.WaitUntil(() => RecoilFrames(gun, from).Length >= 7, 3000);
                Assert.Equal(new[] { "162,45,3,45,20", "161,1,0,0,0", "167,60,0,0,0", "163,1,0,0,0", "164,0,1,0,1", "165,0,1,1,0", "171,4,4,4,0" }, RecoilFrames(gun, from));

                from = gun.Frames.Count;
                app.Ui(f => { f.chkRecoilTerms.Checked = false; f.btnRecoilSave.PerformClick(); });
                app.WaitUntil(() => RecoilFrames(gun, from).Length >= 1, 3000);
                Assert.Equal(new[] { "161,0,0,0,0" }, RecoilFrames(gun, from));
            }
        }
    }
}
