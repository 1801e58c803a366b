using System;
using System.Linq;
using System.Windows.Forms;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class PedalTests
    {
        /// <summary>
        /// A stand-in pedal plugged before the start is listed; Connect asks it for its key ("7")
        /// and its unique ID ("9") and shows them; a key set with Update Key (Return, above 127) reads back.
        /// </summary>
        [Fact]
        public void ConnectReadsTheKeyAndIdFromThePedal()
        {
            using (var pedal = new StandInDevice("Pedal", 76) { PedalKey = 32, PedalId = 3 })
            using (var app = new RunningForm("9"))
            {
                Assert.Contains(pedal.PortName, app.Ui(f => f.lstPedals.Items.Cast<string>().ToList()));
                app.Ui(f => { f.lstPedals.SelectedItem = pedal.PortName; RunningForm.Click(f, "btnConnect_Click"); });
                Assert.Equal("Connected", app.Ui(f => f.lblStatus.Text));
                Assert.Equal("Space", app.Ui(f => f.cbButton.Text));
                Assert.Equal(3, app.Ui(f => f.cbUniqueID.SelectedIndex));
                app.Form.BeginInvoke(new Action(() => { app.Form.cbButton.Text = "Return"; RunningForm.Click(app.Form, "btnUpdateKey_Click"); }));
                app.CloseMessage();
                Assert.True(app.WaitUntil(() => pedal.PedalKey == 176, 5000));
                app.Ui(f => { RunningForm.Click(f, "btnDisconnect_Click"); f.cbButton.SelectedIndex = 0; RunningForm.Click(f, "btnConnect_Click"); });
                Assert.Equal("Return", app.Ui(f => f.cbButton.Text));
                app.Ui(f => RunningForm.Click(f, "btnDisconnect_Click"));
            }
        }

        /// <summary>Save Pedal Settings writes both players' pedal flag and ID to the profile and says so.</summary>
        [Fact]
        public void SaveWritesThePedalSettingsToTheProfile()
        {
            using (var app = new RunningForm("9"))
            {
                app.Ui(f => { f.chkEnablePedal.Checked = true; f.cbPedalID.SelectedIndex = 4; f.chkEnablePedalB.Checked = true; f.cbPedalIDB.SelectedIndex = 2; });
                app.Form.BeginInvoke(new Action(() => RunningForm.Click(app.Form, "btnSavePedal_Click")));
                app.CloseMessage();
                string profile = System.IO.File.ReadAllText(app.ProfilePath);
                foreach (string setting in new[] { "chkEnablePedal\" value=\"1", "cbPedalID\" value=\"4", "chkEnablePedalB\" value=\"1", "cbPedalIDB\" value=\"2" })
                    Assert.Contains("key=\"" + setting + "\"", profile);
            }
        }
    }
}
