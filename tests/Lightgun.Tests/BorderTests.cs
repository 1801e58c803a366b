using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class BorderTests
    {
        static object Field(Form1 f, string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static bool BorderOpen(Form1 f)
        {
            Form bord = (Form)Field(f, "bord");
            return bord != null && !bord.IsDisposed && bord.Visible;
        }

        /// <summary>Where MoveMouse puts an aim of 0 and 100 (X, then Y), in percent of the screen.</summary>
        static double[] Edges(Form1 f)
        {
            double xRatio = Convert.ToDouble(f.txtXRatio.Text) * Convert.ToDouble(f.txtXRatioBorder.Text);
            double xOffset = Convert.ToDouble(f.txtXOffset.Text) + Convert.ToDouble(f.txtXOffsetBorder.Text);
            double yRatio = Convert.ToDouble(f.txtYRatio.Text) * Convert.ToDouble(f.txtYRatioBorder.Text);
            double yOffset = Convert.ToDouble(f.txtYOffset.Text) + Convert.ToDouble(f.txtYOffsetBorder.Text);
            return new[] { xOffset, 100 * xRatio + xOffset, yOffset, 100 * yRatio + yOffset };
        }

        static void Near(double[] expected, double[] actual, double tolerance)
        {
            for (int i = 0; i < expected.Length; i++) Assert.Equal(expected[i], actual[i], tolerance);
        }

        /// <summary>With Cycle 4:3 (the profile's default), Show Border goes hidden -> 16:9 -> 4:3 -> hidden.</summary>
        [Fact]
        public void ShowBorderCyclesThrough169And43ToHidden()
        {
            using (var app = new RunningForm())
            {
                app.Ui(f => f.tabMain.SelectedTab = f.tabBorder);
                int[] status = { 1, 2, 0 };
                foreach (int expected in status)
                {
                    app.Ui(f => f.btnShowBorder.PerformClick());
                    Assert.Equal(expected, app.Ui(f => (int)Field(f, "BorderStatus")));
                    Assert.Equal(expected == 2, app.Ui(f => f.chk43Border.Checked));
                    Assert.Equal(expected != 0, app.Ui(f => BorderOpen(f)));
                }
            }
        }

        /// <summary>The colour picker closed with Cancel keeps the border colour.</summary>
        [Fact]
        public void ACancelledColourPickerKeepsTheBorderColour()
        {
            using (var app = new RunningForm())
            {
                app.Ui(f => f.tabMain.SelectedTab = f.tabBorder);
                var click = System.Threading.Tasks.Task.Run(() => app.Ui(f => RunningForm.Click(f, "btnShowColorPickerPrimary_Click")));
                app.CloseMessage();
                Assert.True(click.Wait(5000));
                Assert.Equal("255", app.Ui(f => f.txtColorPrimaryR.Text));
            }
        }

        /// <summary>
        /// Border.cs draws the primary frame (the colour the camera finds) Ws = width% of the screen
        /// height inside the area: the screen, or the 4:3 band between bars of a screen width / 8.
        /// MoveMouse turns an aim of 0 and 100 across that frame into aim * ratios + offsets, which
        /// must land on the frame's outer edges, in percent of the area.
        /// </summary>
        [Fact]
        public void AutoAdjustMapsThePrimaryFrameInsideTheSecondaryOntoTheScreen()
        {
            using (var app = new RunningForm())
            {
                double W = Screen.PrimaryScreen.Bounds.Width, H = Screen.PrimaryScreen.Bounds.Height;
                double Ws = Math.Round(0.05 * H);
                app.Ui(f => f.txtSecondaryBorderWidth.Text = "5");
                Near(new[] { Ws / W * 100, (W - Ws) / W * 100, Ws / H * 100, (H - Ws) / H * 100 }, app.Ui(f => Edges(f)), 1e-6);

                // 4:3 border: X is taken over the 4:3 band between the bars, both edges alike.
                double A = W - 2 * Math.Round(W / 8);
                app.Ui(f => f.chk43Border.Checked = true);
                Near(new[] { Ws / A * 100, (A - Ws) / A * 100, Ws / H * 100, (H - Ws) / H * 100 }, app.Ui(f => Edges(f)), 1e-6);

                app.Ui(f => f.chkAutoAdjustAlignmentBorder.Checked = false);
                Assert.Equal("0 1 0 1", app.Ui(f => f.txtXOffsetBorder.Text + " " + f.txtXRatioBorder.Text + " " + f.txtYOffsetBorder.Text + " " + f.txtYRatioBorder.Text));
            }
        }

        /// <summary>
        /// Ctrl+K chosen and Update pressed is saved to the profile; WM_HOTKEY id 0, as Windows sends
        /// it, toggles the border.
        /// </summary>
        [Fact]
        public void HotkeyUpdateSavesAndWmHotkeyTogglesTheBorder()
        {
            using (var app = new RunningForm())
            {
                app.Ui(f => { f.tabMain.SelectedTab = f.tabBorder; f.cbBorderKeyMod.SelectedIndex = 2; f.cbBorderKey.SelectedIndex = 11; f.btnUpdateBorderHotKey.PerformClick(); });
                string profile = File.ReadAllText(app.ProfilePath);
                Assert.Contains("key=\"cbBorderKeyMod\" value=\"2\"", profile);
                Assert.Contains("key=\"cbBorderKey\" value=\"11\"", profile);

                MethodInfo wndProc = typeof(Form1).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                IntPtr lParam = (IntPtr)(((int)Keys.K << 16) | 0x0002);
                app.Ui(f => wndProc.Invoke(f, new object[] { Message.Create(f.Handle, 0x0312, (IntPtr)0, lParam) }));
                Assert.True(app.Ui(f => BorderOpen(f)));
                Assert.Equal(1, app.Ui(f => (int)Field(f, "BorderStatus")));
            }
        }
    }
}
