// LightgunMono behind its hardware checks: the tests call Program's private statics, as MainThread
// joins them, against the serial-device and camera stand-ins. Settings come from LightgunMono's App.config
// (the test project's LightgunMono.Tests.dll.config). Statics are shared: the tests run one by one.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using LightgunMono;
using SerialDevice;
using Xunit;

public class ProgramTests : IDisposable
{
    static readonly Assembly Exe = typeof(CameraInterface).Assembly;
    static readonly Type ProgramType = Exe.GetType("LightgunMono.Program");
    const BindingFlags Statics = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;
    static object Get(string name) { return ProgramType.GetField(name, Statics).GetValue(null); }
    static void Set(string name, object value) { ProgramType.GetField(name, Statics).SetValue(null, value); }
    static void Call(string name) { ProgramType.GetMethod(name, Statics).Invoke(null, null); }

    readonly string dir = Path.Combine(Path.GetTempPath(), "monotests-" + Guid.NewGuid());
    readonly StandInDevice gun = new StandInDevice("Blue", 60);
    StandInDevice second;
    IntPtr camera;

    public ProgramTests()
    {
        Directory.CreateDirectory(dir);
        Call("ReadConfigValues");
        foreach (var f in new[] { "dblCalibrateX", "dblCalibrateY", "NewCalibrationX", "NewCalibrationY" }) Set(f, 0.0);
        Set("GangstaActive", 0); Set("LastFullMatchWidth", 0); Set("LastFullMatchHeight", 0); Set("boolInCalibrationMode", false);
        var port = new SerialPort(gun.PortName, 115200) { DtrEnable = true, RtsEnable = true, ReadTimeout = 500 };
        port.Open();
        Set("Serial_tty", port);
    }

    public void Dispose()
    {
        ((SerialPort)Get("Serial_tty")).Close();
        (Get("Serial_tty_secondary") as SerialPort)?.Close();
        Set("Serial_tty_secondary", null);
        if (camera != IntPtr.Zero) CameraInterface.StopCamera(camera);
        gun.Dispose();
        second?.Dispose();
        Directory.Delete(dir, true);
    }

    // A camera image: the screen's white border (8 px) with its outer edge at left, top, right, bottom
    // on a dark 640x480 background; with no numbers, no border.
    string Screen(params int[] r)
    {
        string png = Path.Combine(dir, Guid.NewGuid() + ".png");
        using (var bm = new Bitmap(640, 480))
        using (var g = Graphics.FromImage(bm))
        using (var dark = new SolidBrush(Color.FromArgb(20, 20, 20)))
        {
            g.FillRectangle(dark, 0, 0, 640, 480);
            if (r.Length == 4)
            {
                g.FillRectangle(Brushes.White, r[0], r[1], r[2] - r[0], r[3] - r[1]);
                g.FillRectangle(dark, r[0] + 8, r[1] + 8, r[2] - r[0] - 16, r[3] - r[1] - 16);
            }
            bm.Save(png, ImageFormat.Png);
        }
        return png;
    }

    // As StartCamera and its loop: the camera (named as the gun reports it) on the image, its settings,
    // one frame read into bmData, ProcessImage. Returns the position the gun was sent last.
    int[] Aim(string cameraName, string png)
    {
        if (camera != IntPtr.Zero) CameraInterface.StopCamera(camera);
        camera = IntPtr.Zero;
        CameraInterface.StartCamera(ref camera, png, 640, 480, "MJPEG");
        Set("camera", camera);
        Set("LightgunCameraName", cameraName); Set("boolCameraIsUpsideDown", true); Set("intCameraIsUpsideDown", -1);
        Call("CameraSettings");
        var bm = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
        var data = bm.LockBits(new Rectangle(0, 0, 640, 480), ImageLockMode.ReadWrite, bm.PixelFormat);
        data.Scan0 = CameraInterface.GetFrame(camera, 1).Data;
        Set("bm", bm); Set("bmData", data); Set("GotNewLastReadings", false);
        int before = gun.Frames.Count;
        Call("ProcessImage");
        Assert.True(SpinWait.SpinUntil(() => gun.Frames.Skip(before).Any(f => f[1] == 40), 2000), "no position sent");
        var last = gun.Frames.Last(f => f[1] == 40);
        Assert.Equal(new byte[] { 170, 40 }, last.Take(2)); Assert.Equal(187, last[6]);
        return new[] { last[2] * 256 + last[3], last[4] * 256 + last[5] };
    }

    static double Percent(int value) { return value * 100.0 / 32767; }

    [Fact]
    public void StartShowsBannerThenStopsAtTheFirstHardwareCheck()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LightgunMono.exe");
        var run = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        string output = run.StandardOutput.ReadToEnd();
        run.WaitForExit();
        Assert.Contains("Copyright Lorlevik Technology 2020.\nVersion 1.8\nOnly for use with offical Lorlevik Lightguns.\n" +
                        "Error please connect Lorlevik Lightgun. E1\nExit", output);
    }

    [Fact]
    public void AimSendsTheCameraCentresPlaceOnTheScreenToTheGun()
    {
        // Screen from 160 to 560 across, 90 to 390 down: the camera centre (320, 240) is 40% across, 50% down.
        int[] xy = Aim("LorlevikCam", Screen(160, 90, 560, 390));
        Assert.InRange(Percent(xy[0]), 39, 41);
        Assert.InRange(Percent(xy[1]), 49, 51);
        // Aimed off the screen's left side: X is held at the edge (0).
        xy = Aim("LorlevikCam", Screen(400, 90, 600, 390));
        Assert.Equal(0, xy[0]);
        Assert.InRange(Percent(xy[1]), 49, 51);
    }

    [Fact]
    public void SecondaryPortGetsThePositionAndOffScreenWhenNoBorderIsSeen()
    {
        second = new StandInDevice("Arduino", 61);
        Set("strSerialPortSecondary", second.PortName);
        Call("SetupSecondarySerial");
        int[] xy = Aim("LorlevikCam", Screen(160, 90, 560, 390));
        Assert.True(SpinWait.SpinUntil(() => second.Received.Count >= 6, 2000));
        var packet = second.Received;
        Assert.Equal(new byte[] { 222, 0, 0, 223 }, new[] { packet[0], packet[3], packet[4], packet[5] });
        Assert.Equal(Math.Round(xy[0] * 255.0 / 32767), packet[1], 0);
        Assert.Equal(Math.Round(xy[1] * 255.0 / 32767), packet[2], 0);
        // No border: the gun is sent its last position again, the secondary port 0, 0.
        Assert.Equal(xy, Aim("LorlevikCam", Screen()));
        Assert.True(SpinWait.SpinUntil(() => second.Received.Count >= 12, 2000));
        Assert.Equal(new byte[] { 222, 0, 0, 0, 0, 223 }, second.Received.Skip(6));
    }

    [Fact]
    public void CalibrationRequestSavesTheScreenCentresOffsetInTheGun()
    {
        // The screen's centre is off the camera centre; the gun asks for a calibration (201), the
        // next frame sets it and stores it in the gun (106/107, value * 100 + 10000).
        string png = Screen(200, 150, 560, 390);
        Aim("LorlevikCam", png);
        gun.Send(201);
        Thread.Sleep(100);
        Aim("LorlevikCam", png);
        Aim("LorlevikCam", png);
        foreach (var save in new[] { new { Command = 106, Value = (double)Get("dblCalibrateX") }, new { Command = 107, Value = (double)Get("dblCalibrateY") } })
        {
            Assert.NotEqual(0, save.Value);
            var frame = gun.Frames.Last(f => f[1] == save.Command);
            Assert.Equal(save.Value, (frame[2] * 256 + frame[3] - 10000) / 100.0, 2);
        }
    }

    [Fact]
    public void SetupSendsTheGunItsSettingsAndReadsItsAnswers()
    {
        gun.CameraName = "LorlevikCam"; gun.CalibrationX = -3.25; gun.CalibrationY = 12.5; gun.VersionSub = 9;
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Call("SetupLightgunSettings"); } finally { Console.SetOut(console); }
        var expected = new[] { 54, 102 }.Concat(Enumerable.Repeat(60, 40)).Concat(new[] { 161, 180, 104, 105, 101, 51 });
        Assert.True(gun.WaitForFrame(f => f[1] == 51, 2000));
        Assert.Equal(expected, gun.Frames.Select(f => (int)f[1]));
        Assert.Equal(255, gun.Frames[2][5]);   // trigger = MouseLeft
        Assert.Equal("LorlevikCam", Get("LightgunCameraName"));
        Assert.Equal(-3.25, (double)Get("dblCalibrateX"), 6);   // bytes 37, 203
        Assert.Equal(12.5, (double)Get("dblCalibrateY"), 6);    // bytes 43, 242
        Assert.Contains("Lightgun Firmware: v1.9", output.ToString());
    }

    [Fact]
    public void SdlShowsBorderAndCrosshairAndEndsHarmlessly()
    {
        Type sdl = Exe.GetType("LightgunMono.SdlInterface");
        Action<string, object[]> call = (name, args) => sdl.GetMethod(name, Statics).Invoke(null, args);
        call("EndSDL", null);   // never started
        call("StartSDL", new object[] { 40, true });
        call("UpdatePlayer1", new object[] { (ushort)16384, (ushort)16384 });
        call("UpdateSDL", null);
        Thread.Sleep(300);
        Func<int, int, Color> pixel = (x, y) =>
        {
            using (var shot = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(shot)) { g.CopyFromScreen(x, y, 0, 0, new Size(1, 1)); return shot.GetPixel(0, 0); }
        };
        Assert.Equal(Color.White.ToArgb(), pixel(20, 20).ToArgb());     // border
        Assert.Equal(Color.Black.ToArgb(), pixel(100, 100).ToArgb());   // inside
        Assert.Equal(Color.Red.ToArgb(), pixel(640, 512).ToArgb());     // crosshair at the centre of 1280x1024
        call("EndSDL", null);
        call("EndSDL", null);   // twice, as on a lost camera
        Thread.Sleep(300);
        Assert.NotEqual(Color.White.ToArgb(), pixel(20, 20).ToArgb());
    }

    [Fact]
    public void ConfiguredExposureAndColourAreKept()
    {
        // The settings are read-only and read once: CameraSettings runs in a domain of its own whose
        // config file sets CameraExposure 39 and ColourMatchRGB yellow (red, green, blue).
        string config = Path.Combine(dir, "exposure.config");
        File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
            .Replace("\"CameraExposure\" value=\"\"", "\"CameraExposure\" value=\"39\"")
            .Replace("\"ColourMatchRGB\" value=\"255,255,255\"", "\"ColourMatchRGB\" value=\"255,200,0\""));
        var domain = AppDomain.CreateDomain("exposure", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        domain.DoCallBack(CameraSettingsExposure);
        Assert.Equal(39, domain.GetData("exposure"));
        Assert.Equal("255,200,0", domain.GetData("colour"));
        AppDomain.Unload(domain);
    }

    static void CameraSettingsExposure()
    {
        Call("ReadConfigValues");
        AppDomain.CurrentDomain.SetData("colour", Get("ColourSearchRed") + "," + Get("ColourSearchGreen") + "," + Get("ColourSearchBlue"));
        IntPtr camera = IntPtr.Zero;
        CameraInterface.StartCamera(ref camera, "none.png", 640, 480, "MJPEG");
        Set("camera", camera); Set("LightgunCameraName", "LorlevikCam");
        Call("CameraSettings");
        object target = GCHandle.FromIntPtr(camera).Target;
        var controls = (Dictionary<string, int>)target.GetType().GetField("Controls").GetValue(target);
        AppDomain.CurrentDomain.SetData("exposure", controls["exposure"]);
    }

    [Fact]
    public void UpsideDownCameraKeepsThePartialMatchRescale()
    {
        // A full match (480x360 screen, centre 50%), then the same screen moved down-right past the
        // frame's corner: 80 of its 480 px are left of the camera centre, 16.7%, flipped 83.3%.
        Aim("", Screen(80, 60, 560, 420));
        int[] xy = Aim("", Screen(240, 180, 720, 540));
        Assert.InRange(Percent(xy[0]), 82.3, 84.3);
        Assert.InRange(Percent(xy[1]), 82.3, 84.3);
    }

    [Fact]
    public void GunsightOffsetFollowsTheQuarterTurnedScreen()
    {
        // A screen seen on its side (taller than wide, centred), GangstaSetting 1: the gunsight's
        // 10% offset moves the new calibration across the camera (-10% of 200 px of 640), not down.
        Set("strGangstaSetting", "1"); Set("dblYOffsetGunsight", 10.0);
        try { Aim("LorlevikCam", Screen(220, 40, 420, 440)); }
        finally { Set("strGangstaSetting", "0"); Set("dblYOffsetGunsight", 0.0); }
        Assert.InRange((double)Get("NewCalibrationX"), -3.6, -2.6);
        Assert.InRange((double)Get("NewCalibrationY"), -0.5, 0.5);
    }
}
