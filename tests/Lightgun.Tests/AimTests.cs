using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    /// <summary>
    /// A running stand-in gun whose camera (cameras/LorlevikCamera1.png beside the tests, played
    /// by the camera stand-in) sees white rectangle borders on a dark 640x480 frame. The profile
    /// leaves out the secondary border's offsets, so the position sent is the camera centre's
    /// place inside the border.
    /// </summary>
    [Collection("Form1")]
    public class AimTests
    {
        internal static readonly string Camera = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cameras", "LorlevikCamera1.png");

        internal static void ShowCamera(params Rectangle[] borders) { ShowCamera(Camera, borders); }

        internal static void ShowCamera(string camera, params Rectangle[] borders)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(camera));
            using (var frame = new Bitmap(640, 480))
            using (var graphics = Graphics.FromImage(frame))
            using (var dark = new SolidBrush(Color.FromArgb(16, 16, 16)))
            {
                graphics.Clear(dark.Color);
                foreach (Rectangle border in borders)
                {
                    graphics.FillRectangle(Brushes.White, border);
                    graphics.FillRectangle(dark, Rectangle.Inflate(border, -6, -6));
                }
                frame.Save(camera + ".tmp", ImageFormat.Png);
            }
            File.Delete(camera);
            File.Move(camera + ".tmp", camera);
        }

        internal static RunningForm StartRunning()
        {
            var app = new RunningForm("9", config => config
                .Replace("key=\"chkAutoAdjustAlignmentBorder\" value=\"1\"", "key=\"chkAutoAdjustAlignmentBorder\" value=\"0\""));
            app.Ui(f => f.chkLicense.Checked = true);
            return app;
        }

        static bool Near(byte hi, byte lo, int expected) { return Math.Abs(hi * 256 + lo - expected) < 200; }

        /// <summary>
        /// The camera centre a quarter of the way across the border and half way down gives
        /// [170, 40, X, Y] near 8192 and 16384 and a processed picture for player A; a frame
        /// without a border gives the off-screen packet.
        /// </summary>
        [Fact]
        public void TheGunIsSentWhereItsCameraCentreLiesInTheBorderAndOffScreenWithoutOne()
        {
            ShowCamera(new Rectangle(240, 120, 320, 240));
            try
            {
                using (var gun = new StandInDevice("Blue", 85))
                using (var app = StartRunning())
                {
                    Assert.True(gun.WaitForFrame(f => f[1] == 40 && Near(f[2], f[3], 8192) && Near(f[4], f[5], 16384), 10000));
                    Assert.True(app.WaitUntil(() => app.Ui(f => f.pbShapeProcessedA.Image != null), 2000));

                    ShowCamera();
                    Assert.True(gun.WaitForFrame(f => f[1] == 40 && f[2] == 0 && f[3] == 0 && f[4] == 0 && f[5] == 0, 5000));
                }
            }
            finally
            {
                File.Delete(Camera);
            }
        }

        /// <summary>
        /// The gun's calibration request (status byte 201) sends 106 and 107 with the border
        /// centre's offset from the camera centre (about 4.9 and -5.1 percent of the frame) and
        /// shows it in txtAdjustX/Y.
        /// </summary>
        [Fact]
        public void ACalibrationRequestSendsAndShowsTheOffsetOfTheBorderCentre()
        {
            ShowCamera(new Rectangle(192, 96, 320, 240));
            try
            {
                using (var gun = new StandInDevice("Blue", 86))
                using (var app = StartRunning())
                {
                    Assert.True(gun.WaitForFrame(f => f[1] == 40, 10000));
                    gun.Send(201);
                    Assert.True(gun.WaitForFrame(f => f[1] == 107, 5000));
                    Assert.InRange(gun.CalibrationX, 4.6, 5.2);
                    Assert.InRange(gun.CalibrationY, -5.4, -4.8);
                    Assert.True(app.WaitUntil(() => app.Ui(f => f.txtAdjustX.Text == gun.CalibrationX.ToString()
                        && f.txtAdjustY.Text == gun.CalibrationY.ToString()), 2000));
                }
            }
            finally
            {
                File.Delete(Camera);
            }
        }

        /// <summary>
        /// On the Alignment tab, Right moves the aim right (X up by about 1% of the camera width
        /// across the border) and Down Fine moves it down by a tenth of that; Alignment X/Y show
        /// the new values, and the profile and the gun (106/107) keep them.
        /// </summary>
        [Fact]
        public void TheAlignmentArrowsMoveTheAimAndAreSaved()
        {
            ShowCamera(new Rectangle(160, 120, 320, 240));
            try
            {
                using (var gun = new StandInDevice("Blue", 88))
                using (var app = StartRunning())
                {
                    Func<int[]> aim = () => gun.Frames.Where(f => f[1] == 40).Select(f => new[] { f[2] * 256 + f[3], f[4] * 256 + f[5] }).Last();
                    Assert.True(gun.WaitForFrame(f => f[1] == 40 && Near(f[2], f[3], 16384) && Near(f[4], f[5], 16384), 10000));
                    int[] start = aim();

                    app.Ui(f => RunningForm.Click(f, "pbAlignRight_Click"));
                    Assert.True(app.WaitUntil(() => aim()[0] - start[0] > 400, 3000));
                    Assert.InRange(aim()[0] - start[0], 400, 900);
                    Assert.InRange(aim()[1] - start[1], -20, 20);

                    app.Ui(f => RunningForm.Click(f, "pbAlignDownFine_Click"));
                    Assert.True(app.WaitUntil(() => aim()[1] - start[1] > 20, 3000));
                    Assert.InRange(aim()[1] - start[1], 20, 200);
                    Assert.Equal("1 0.1", app.Ui(f => f.txtAlignX.Text + " " + f.txtAlignY.Text));
                    string profile = File.ReadAllText(app.ProfilePath);
                    Assert.Contains("key=\"txtAdjustX\" value=\"1\"", profile);
                    Assert.Contains("key=\"txtAdjustY\" value=\"0.1\"", profile);
                    Assert.True(app.WaitUntil(() => gun.CalibrationX == 1 && gun.CalibrationY == 0.1, 2000));
                }
            }
            finally
            {
                File.Delete(Camera);
            }
        }

        /// <summary>
        /// The Config tab's TV diagonal gives the height of a 16:9 screen; a lone decimal point, the
        /// start of a number such as .5, leaves the height as it is.
        /// </summary>
        [Fact]
        public void TheTvDiagonalGivesTheHeightOfA169Screen()
        {
            using (var app = new RunningForm())
            {
                app.Ui(f => f.txtTvDiag.Text = "40");
                Assert.Equal("19.61", app.Ui(f => f.txtTvHeight.Text));
                app.Ui(f => f.txtTvDiag.Text = ".");
                Assert.Equal("19.61", app.Ui(f => f.txtTvHeight.Text));
            }
        }

        /// <summary>
        /// Two running guns, each seeing its own border: a calibration request (201) from either
        /// gun sends 106/107 to that gun only, with the offset of its own border's centre, and
        /// moves only its aim to the centre.
        /// </summary>
        [Fact]
        public void ACalibrationRequestCalibratesOnlyTheGunThatAsked()
        {
            string blueCamera = Camera.Replace("LorlevikCamera1", "BlueCam"), redCamera = Camera.Replace("LorlevikCamera1", "RedCam");
            ShowCamera(blueCamera, new Rectangle(192, 96, 320, 240));
            ShowCamera(redCamera, new Rectangle(128, 144, 320, 240));
            try
            {
                using (var blue = new StandInDevice("Blue", 89) { CameraName = "BlueCam" })
                using (var red = new StandInDevice("Red", 90) { CameraName = "RedCam" })
                using (var app = StartRunning())
                {
                    Func<StandInDevice, byte[]> aim = gun => gun.Frames.Last(f => f[1] == 40);
                    Assert.True(blue.WaitForFrame(f => f[1] == 40, 10000) && red.WaitForFrame(f => f[1] == 40, 10000));

                    blue.Send(201);
                    Assert.True(blue.WaitForFrame(f => f[1] == 107, 5000));
                    Assert.InRange(blue.CalibrationX, 4.6, 5.2);
                    Assert.InRange(blue.CalibrationY, -5.4, -4.8);
                    Assert.True(app.WaitUntil(() => { byte[] f = aim(blue); return Near(f[2], f[3], 16384) && Near(f[4], f[5], 16384); }, 3000));
                    Assert.False(Near(aim(red)[2], aim(red)[3], 16384));
                    Assert.DoesNotContain(red.Frames, f => f[1] == 106 || f[1] == 107);

                    red.Send(201);
                    Assert.True(red.WaitForFrame(f => f[1] == 107, 5000));
                    Assert.InRange(red.CalibrationX, -5.3, -4.7);
                    Assert.InRange(red.CalibrationY, 4.7, 5.3);
                    Assert.True(app.WaitUntil(() => { byte[] f = aim(red); return Near(f[2], f[3], 16384) && Near(f[4], f[5], 16384); }, 3000));
                    Assert.True(Near(aim(blue)[2], aim(blue)[3], 16384) && Near(aim(blue)[4], aim(blue)[5], 16384));
                    Assert.Single(blue.Frames, f => f[1] == 107);
                }
            }
            finally
            {
                File.Delete(blueCamera);
                File.Delete(redCamera);
            }
        }
    }
}
