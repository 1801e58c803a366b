/*
 * Drives a camera-based lightgun on Linux. It checks for the expected USB devices, camera and
 * board, then opens and authenticates the gun's serial port. It pushes button, recoil and
 * calibration settings to the gun as 7-byte packets, then loops over camera frames. Each frame
 * becomes a half-size mask of pixels near the configured border colour, AForge blob counting picks
 * the largest four-cornered shape, and the camera's calibrated aim point is mapped into that shape
 * as X and Y screen percentages. MoveMouse sends those to the gun, reads back status and button
 * bytes, and can forward a packet to a second serial port and to SDL. Shared state lives in static
 * fields, so ReadConfigValues must run before the serial setup, the serial setup before
 * StartCamera, and GetXYPercentagesMatrix before WorkOutCentreOfQuad within a frame.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Cryptography;

using AForge;
using AForge.Math.Geometry;
using AForge.Imaging;
using AForge.Imaging.Filters;

namespace LightgunMono
{
    /// <summary>
    /// Keeps its runtime state in static fields; the methods share it through those fields rather
    /// than through parameters, and the frame loop runs on the calling thread.
    /// </summary>
    class Program
    {
        //Serial ports for Lightgun communication
        private static SerialPort Serial_tty;
        /// <summary>
        /// Opened only by SetupSecondarySerial when SerialPortSecondary is set; MoveMouse writes a
        /// 6-byte packet to it on each call while a secondary port is configured.
        /// </summary>
        private static SerialPort Serial_tty_secondary;

        // Frame reference timer
        private static DateTime dtStart;

        //Serial Variables
        private static string strSerialPortWrite;
        /// <summary>
        /// An empty string means no secondary port; MainThread, SetupLightgunSettings, ProcessImage
        /// and MoveMouse all test it against "" before touching Serial_tty_secondary.
        /// </summary>
        private static string strSerialPortSecondary;
        /// <summary>
        /// When empty, SetupLightgunSettings asks the gun for its camera name and StartCamera
        /// searches /dev/video0 to /dev/video9 for a device reporting that name; otherwise the
        /// given path is used as is.
        /// </summary>
        private static string strVideoDevice;

        //Calibration
        public class IntPointDouble
        {
            public IntPointDouble(double x, double y) { X = x; Y = y; }
            public double X;
            public double Y;
        };
        /// <summary>
        /// Text values from the config; an empty string means the calibration is read from the gun
        /// in SetupLightgunSettings instead of being parsed.
        /// </summary>
        private static string strCalibrateX;
        private static string strCalibrateY;

        /// <summary>
        /// Aim-point shift from the camera centre as a percentage of frame width or height;
        /// ProcessImage scales it by the frame size and by intCameraIsUpsideDown to find where the
        /// gun points in camera pixels.
        /// </summary>
        private static double dblCalibrateX;
        private static double dblCalibrateY;

        /// <summary>
        /// Parsed into dblXOffset, dblYOffset, dblXRatio and dblYRatio in ReadConfigValues;
        /// MoveMouse first multiplies each percentage by its ratio and then adds its offset.
        /// </summary>
        private static string strOffsetX;
        private static string strOffsetY;
        private static string strOffsetXRatio;
        private static string strOffsetYRatio;
        /// <summary>
        /// Optional; an empty value leaves dblYOffsetGunsight at 0.
        /// </summary>
        private static string strOffsetGunsightY;

        //Colour Match Variables
        private static string strColourMatchRGB;
        /// <summary>
        /// Target border colour, one channel per comma-separated part of ColourMatchRGB;
        /// ReadConfigValues copies these into the ColourSearch fields that the pixel tests read.
        /// </summary>
        private static int intColourMatchRed;
        private static int intColourMatchGreen;
        private static int intColourMatchBlue;
        /// <summary>
        /// AForge Euclidean colour filter set up with the same colour and radius; FilterImage2 and
        /// CheckAPixel apply the same squared-distance rule by hand on raw pixel bytes.
        /// </summary>
        private static EuclideanColorFiltering EucFilter;
        /// <summary>
        /// Maximum RGB distance from the target colour; it is parsed into FilterRadius and its
        /// square is what every pixel test compares against.
        /// </summary>
        private static string strColourMatchRange;

        //Misc
        private static string strGangstaSetting;
        /// <summary>
        /// Camera resolution written as "width,height", for example "640,480".
        /// </summary>
        private static string strCameraRes;
        /// <summary>
        /// Encoding name passed straight through to CameraInterface.StartCamera.
        /// </summary>
        private static string strCameraVideoEncodingMjpegOrYUYV = "MJPEG";
        /// <summary>
        /// When set, each processed frame writes raw.bmp, edges.bmp and processed.bmp to the
        /// working directory, which adds file I/O to every frame.
        /// </summary>
        private static bool boolSaveEachFrameToFile;
        /// <summary>
        /// Chooses the first command SetupLightgunSettings sends: 54 when set, 55 when not.
        /// </summary>
        private static bool boolOffscreenReload;

        // Camera module resolution
        private static uint intCameraResX;
        private static uint intCameraResY;

        //Misc
        private static bool MousePressed = false;
        /// <summary>
        /// With this false, ReadConfigValues never sets FilterRadius, so the squared radius stays 0
        /// and only pixels exactly equal to the target colour would pass.
        /// </summary>
        private static bool boolEnableColourMatch = true;
        private static int MouseButtons = 0;
        /// <summary>
        /// Last 0–32767 coordinates sent to the gun; MoveMouse resends them when called with
        /// ButtonsOnly.
        /// </summary>
        private static int LastMouseX = 0;
        private static int LastMouseY = 0;
        /// <summary>
        /// Assumed orientation until CameraSettings sees a camera name of 1 to 11 characters;
        /// intCameraIsUpsideDown is the matching sign, -1 or 1, that calibration shifts are
        /// multiplied by.
        /// </summary>
        private static bool boolCameraIsUpsideDown = true;
        private static int intCameraIsUpsideDown = -1;
        /// <summary>
        /// Only value 1 builds the half-size mask in ProcessImage, and nothing in this class
        /// changes it.
        /// </summary>
        private static int intAlgorithm = 1;
        /// <summary>
        /// Minimum blob width and height in half-size mask pixels, applied by BlobCounter.
        /// </summary>
        private static int intMinimumBlobSize;
        private static bool boolEnableBrightMode;
        /// <summary>
        /// Anti-jitter holds the pointer still unless the new position differs from one of the last
        /// five sent positions by more than AntiJitterPercentage, measured in screen percentage
        /// points.
        /// </summary>
        private static bool boolEnableAntiJitter;
        private static double dblAntiJitterPercentage;
        /// <summary>
        /// A pixel needs at least one channel above its threshold before its colour distance is
        /// even tested, so dark pixels never join the mask.
        /// </summary>
        private static int intMinBrightnessR = 64;
        private static int intMinBrightnessG = 64;
        private static int intMinBrightnessB = 64;
        /// <summary>
        /// Close mode lets a screen that runs past the camera's view still form a quad by adding
        /// the frame corner that the blob touches.
        /// </summary>
        private static bool boolCloseMode = true;
        /// <summary>
        /// Skips serial I/O with the gun when set; it is only ever initialised to false in this
        /// class.
        /// </summary>
        private static bool boolUInput = false;
        private static bool boolGPIO = false;
        /// <summary>
        /// Window reduction filters only the area around the last found screen instead of the whole
        /// frame.
        /// </summary>
        private static bool boolReduceWindow = true;
        private static bool boolEnableSDL = false;
        /// <summary>
        /// When set, a candidate quad is kept only if the calibrated aim point maps inside it.
        /// </summary>
        private static bool boolMatchOnlyWherePointing = false;

        //Window Reduction
        private static int LastLeftSideFound = -1;
        /// <summary>
        /// The four Last* box fields hold the last screen bounding box in half-size mask
        /// coordinates, already widened by 15% per side; they start at -1 and are ignored unless
        /// GotNewLastReadings is true.
        /// </summary>
        private static int LastWidthFound = -1;
        private static int LastTopSideFound = -1;
        private static int LastHeightFound = -1;
        /// <summary>
        /// Set from ColourMatchRange; FilterRadiusSquared is derived from it once in
        /// ReadConfigValues.
        /// </summary>
        private static short FilterRadius;
        private static int ColourSearchRed;
        private static int ColourSearchGreen;
        private static int ColourSearchBlue;
        private static int FilterRadiusSquared;
        private static int intMinRgbBrightness;
        /// <summary>
        /// Last 50 frame times in milliseconds for the frame-rate readout.
        /// </summary>
        private static Queue<int> FrameRateQueue = new Queue<int>();
        /// <summary>
        /// Capped at 1 in ReadConfigValues, so every message guarded by a level above 1 stays
        /// silent.
        /// </summary>
        private static int intConsoleOutputVerbose0to2;
        private static double dblAverageFrameRate;
        /// <summary>
        /// Last five positions actually sent, as screen percentages; filled only while anti-jitter
        /// is on.
        /// </summary>
        private static Queue<double> Last5X = new Queue<double>();
        private static Queue<double> Last5Y = new Queue<double>();
        /// <summary>
        /// True when the previous frame gave a full match whose widened box fits the frame, which
        /// tells ProcessImage to filter only that box.
        /// </summary>
        private static bool GotNewLastReadings = false;
        private static int FrameTime;
        /// <summary>
        /// Set by the "30" argument; with SDL enabled the loop then stops after 1800 frames unless
        /// calibration mode is active.
        /// </summary>
        private static bool boolOnlyRunForThirtySeconds = false;
        private static string strLicense;
        /// <summary>
        /// False when close mode had to add a frame corner, meaning part of the screen lies outside
        /// the camera's view.
        /// </summary>
        private static bool boolGotFullMatch = false;
        /// <summary>
        /// Blob size at the last full match; partial matches rescale their percentages against it.
        /// </summary>
        private static int LastFullMatchWidth = 0;
        private static int LastFullMatchHeight = 0;
        /// <summary>
        /// When set, corners are doubled to full-resolution coordinates and nudged by one pixel
        /// using the full-size frame before the aim point is mapped.
        /// </summary>
        private static bool boolAnalyseCorners = true;
        private static bool boolThinSdlBorder = false;
        private static bool boolSmooth = false;
        /// <summary>
        /// Name reported by the gun, up to 15 characters with trailing spaces trimmed; its length
        /// and last character steer exposure, brightness and orientation in CameraSettings.
        /// </summary>
        private static string LightgunCameraName = "";
        /// <summary>
        /// Last aim percentages from the normal corner order, used when GangstaSetting is 3 to
        /// choose between the two rotated orders.
        /// </summary>
        private static double LastGangstaX = 0;
        private static double LastGangstaY = 0;
        /// <summary>
        /// Corner order used by the last GetXYPercentagesMatrix call: 0 normal, 1 starting
        /// top-right, 2 starting bottom-left. GangstaSetting picks the rule: "0" or empty always
        /// normal, "1" or "2" a fixed rotation, "3" chosen per frame. WorkOutCentreOfQuad and
        /// MoveMouse read this value, so it must be set earlier in the same frame.
        /// </summary>
        private static int GangstaActive = 0;
        /// <summary>
        /// Set once a rotated order has been used, so the automatic choice runs only on the first
        /// rotated frame after a normal one.
        /// </summary>
        private static bool boolPreviousFrameWasGangsta = false;
        /// <summary>
        /// Sticky choice between the two rotated orders for GangstaSetting 3; true selects rotation
        /// 1.
        /// </summary>
        private static bool boolAutoGangstaRight = true;
        //IntPtr
        private static IntPtr camera;
        /// <summary>
        /// True: frames arrive as raw pixel buffers that bmData is pointed at directly. False: each
        /// frame's compressed bytes are decoded into a new Bitmap through a MemoryStream.
        /// </summary>
        private static bool DecompressJpegInC = true;

        /// <summary>
        /// Working frame bitmap; in the DecompressJpegInC path it stays locked from StartCamera on,
        /// and bmData.Scan0 is redirected to each frame's buffer.
        /// </summary>
        private static Bitmap bm;
        /// <summary>
        /// Lock data that FilterImage2 and CheckAPixel read pixels through, 3 bytes per pixel in
        /// blue, green, red order.
        /// </summary>
        private static BitmapData bmData;

        private static int LastMouseButtonStatesOne;
        private static int LastMouseButtonStatesTwo;

        /// <summary>
        /// Pairs a display name with the code sent to the gun; ToString returns the name.
        /// </summary>
        public class ButtonAssignment
        {
            public int ButtonValue;
            public string ButtonName;
            public ButtonAssignment(string Name, int Value)
            {
                ButtonName = Name;
                ButtonValue = Value;
            }

            public override string ToString()
            {
                return ButtonName;
            }
        }
        /// <summary>
        /// An entry's position in this list is what the Button* config values select, so the order
        /// built in SetUpButtonMapping is part of the config format.
        /// </summary>
        private static List<ButtonAssignment> Buttons;
        /// <summary>
        /// Set by MoveMouse when the SDL pointer reaches the bottom-right corner; the frame loop
        /// stops as soon as it is true.
        /// </summary>
        private static bool ExitApp = false;

        /// <summary>
        /// Recoil settings are sent only when both EnableRecoil and this flag are set; otherwise
        /// SwitchOffRecoil runs.
        /// </summary>
        private static bool IAgreeRecoilTerms = false;
        private static bool EnableRecoil = false;
        private static bool RecoilTrigger = false;
        private static bool RecoilTriggerOffscreen = false;
        private static bool RecoilPumpActionOnEvent = false;
        private static bool RecoilPumpActionOffEvent = false;
        private static bool RecoilFrontLeft = false;
        private static bool RecoilFrontRight = false;
        private static bool RecoilBackLeft = false;
        private static bool RecoilBackRight = false;
        private static bool TriggerRecoilNormalOrRepeat = false;
        /// <summary>
        /// Clamped to 0–100 in ReadConfigValues.
        /// </summary>
        private static int RecoilStrength = 100;
        /// <summary>
        /// The auto-recoil values are clamped to 0–200 in ReadConfigValues so each fits the byte it
        /// is sent in.
        /// </summary>
        private static int AutoRecoilStrength = 80;
        private static int AutoRecoilStartDelay = 5;
        private static int AutoRecoilDelayBetweenPulses = 13;

        /// <summary>
        /// Sent to the gun as command 180 with 1 or 0 in byte 2.
        /// </summary>
        private static bool EnableCalibration = false;
        /// <summary>
        /// Set by status byte 201 from the gun; ProcessImage consumes it at the start of the next
        /// frame.
        /// </summary>
        private static bool boolPerformCalibration = false;
        /// <summary>
        /// True between status byte 200 and 201 or 202. It keeps the loop running past the
        /// 30-second limit and sends a centred position to SDL and the secondary port.
        /// </summary>
        private static bool boolInCalibrationMode = false;
        /// <summary>
        /// Calibration measured on the latest full match, in percent of the frame from the camera
        /// centre; applied only when boolPerformCalibration is set.
        /// </summary>
        private static double NewCalibrationX = 0;
        private static double NewCalibrationY = 0;
        /// <summary>
        /// Applied in MoveMouse as percentage times ratio plus offset.
        /// </summary>
        private static double dblXOffset = 0;
        private static double dblYOffset = 0;
        private static double dblXRatio = 1;
        private static double dblYRatio = 1;
        /// <summary>
        /// Shifts the aim along Y in normal corner order, or along X when a rotated order is
        /// active.
        /// </summary>
        private static double dblYOffsetGunsight = 0;
        /// <summary>
        /// When set, an accepted calibration is written back to the gun with commands 106 and 107.
        /// </summary>
        private static bool AutoSaveCalibrationInLightgun = true;

        //Reloads
        private static string CameraName = "";
        private static bool TestMode = false;

        //Buttons
        private static int ButtonState1 = 0;
        /// <summary>
        /// Button bytes from the gun's 254 status message, forwarded to the secondary port.
        /// </summary>
        private static int ButtonState2 = 0;
        /// <summary>
        /// Previous button bytes, for press and release detection in MoveMouse.
        /// </summary>
        private static int LastButtonState1 = 0;
        private static int LastButtonState2 = 0;
        private static byte[] LastExportData = new byte[6];
        private static int PS2toggle = 0;
        /// <summary>
        /// Milliseconds to wait before repeating the secondary packet on a trigger press; 0 repeats
        /// at once and a negative value disables the repeat.
        /// </summary>
        private static int PS2FlashDelay = 0;
        /// <summary>
        /// Consecutive frames without a full match whose window passed the size checks.
        /// </summary>
        private static int NoBorderDetectedCount = 0;
        /// <summary>
        /// Frames still to grab without processing; while above 0 the loop fetches with mode 0 and
        /// sleeps 10 ms instead of running detection.
        /// </summary>
        private static int SkipNextFrame = 0;
        /// <summary>
        /// Runs the whole program on the main thread through MainThread.
        /// </summary>
        private static void Main(string[] args)
        {
            MainThread(args);
        }
        /// <summary>
        /// Runs startup in a fixed order: device checks, argument flags, config, locating and
        /// opening the gun's port, gun setup, then the frame loop, which returns only when the loop
        /// ends. Any exception is caught here and only its message is printed, so every startup
        /// failure ends the program with a one-line message.
        /// </summary>
        private static void MainThread(String[] args)
        {
            try
            {
                Console.WriteLine("Copyright Lorlevik Technology 2020.");
                Console.WriteLine("Version 1.8");
                Console.WriteLine("Only for use with offical Lorlevik Lightguns.");
                // Both device checks run before the config is read and throw when the expected
                // hardware is missing, skipping everything after them.
                CheckForLorlevikLightgun();
                CheckForLorlevikLightgun3();
                // Arguments are matched exactly and may come in any order; unknown ones are
                // ignored.
                if (args.Length != 0)
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (args[i] == "sdl") boolEnableSDL = true;
                        if (args[i] == "30") boolOnlyRunForThirtySeconds = true;
                        if (args[i] == "thin") boolThinSdlBorder = true;
                        if (args[i] == "smooth") boolSmooth = true;
                    }
                }
                // Must run before the port lookup, because strSerialPortWrite comes from the
                // config.
                ReadConfigValues();
                // A value containing ACM is taken as a full device path; anything else must be a
                // number choosing which matching gun to use.
                if (strSerialPortWrite.Contains("ACM"))
                {
                    //Just use the /dev/ttyACM* path given unvalidated
                    //This is for if it takes too long for the Lightgun to enumerate for 
                    //this process to see it properly.
                    //ie: it's on the end of a USB extension cable 
                }
                else
                {
                    //Try to find the lightgun if a number is provided
                    //This should make sure that if 1 Lightgun is connect to a USB hub that is on
                    ///dev/ttyACM0 or /dev/ttyACM1 for example it will remain true for that hub, 
                    //even if it is unplugged and plugged back in.

                    //Also for if Lightguns get reordered in the system.
                    //Finally if they dont get enumerated very quickly.
                    int TargetIndex = 0;
                    try
                    {
                        // A non-numeric value, an empty string included, throws here and ends
                        // startup.
                        TargetIndex = System.Convert.ToInt32(strSerialPortWrite);
                    }
                    catch
                    {
                        Console.WriteLine("Invalid strSerialPortWrite in config.");
                        throw new Exception("Invalid strSerialPortWrite in config");
                    }
                    int LightgunCount = 0;
                    //Read the config to find the ID of the lightgun we are looking for
                    //This should be an Integer from 0 to n, corresponding to the number
                    //on the order in which the Lightguns are plugged in
                    Console.WriteLine("Target Lightgun Index " + TargetIndex);
                    bool foundLightgun = false;
                    // Scans ttyACM0 to ttyACM19 in order and counts only ports that identify as
                    // the gun, so index 1 with guns on ttyACM0 and ttyACM2 picks /dev/ttyACM2.
                    for (int i = 0; i < 20; i++)
                    {
                        if (CheckIfSerialDeviceExists(i))
                        {
                            if (CheckIfSerialIsLorlevikLightgun(i))
                            {
                                if (LightgunCount == TargetIndex)
                                {
                                    strSerialPortWrite = "/dev/ttyACM" + i;
                                    Console.WriteLine("Found Lightgun at /dev/ttyACM" + i);
                                    // Setting i to 20 ends the scan after the first hit.
                                    i = 20;
                                    foundLightgun = true;
                                }
                                else
                                {
                                    LightgunCount++;
                                }
                            }
                        }
                    }
                    if (!foundLightgun)
                    {
                        Console.WriteLine("Couldn't find a lightgun at the target order.");
                        throw new Exception("Couldn't find a lightgun at the target order");
                    }
                }
                // The handshake must succeed before any setting is sent, and the secondary port is
                // opened last.
                if (!boolUInput)
                {
                    HandshakeWithLightgun();
                    SetupLightgunSettings();
                    if (strSerialPortSecondary != "") SetupSecondarySerial();
                }

                // Blocks for the whole session; the gun port is closed only after the frame loop
                // returns.
                StartCamera();
                if (!boolUInput) CloseSerial();
                FillLicense();
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
            }
            // Reached after an exception too, because the catch above lets control fall through,
            // so SDL is shut down either way.
            if (boolEnableSDL) SdlInterface.EndSDL();
            Console.WriteLine("Exit");
            Console.WriteLine("");
        }

        /// <summary>
        /// Runs grep on the port's sysfs uevent file and checks the PRODUCT line for one of four
        /// product strings; a port without that file gives empty output and false.
        /// </summary>
        private static bool CheckIfSerialIsLorlevikLightgun(int AcmNumber)
        {

            //grep PRODUCT= /sys/class/tty/ttyACM0/device/uevent
            bool gotit = false;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "grep";
            Info.UseShellExecute = false;
            Info.Arguments = "PRODUCT= /sys/class/tty/ttyACM" + AcmNumber + "/device/uevent";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();
            if (output.Contains("16c0/f01")) gotit = true;
            if (output.Contains("16c0/f02")) gotit = true;
            if (output.Contains("16c0/f38")) gotit = true;
            if (output.Contains("16c0/f39")) gotit = true;
            return gotit;
        }

        /// <summary>
        /// Starts ls on /sys/class/tty for each call and does a substring test for ttyACM followed
        /// by the number.
        /// </summary>
        private static bool CheckIfSerialDeviceExists(int AcmNumber)
        {
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "ls";
            Info.UseShellExecute = false;
            Info.Arguments = "/sys/class/tty";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();
            return output.Contains("ttyACM" + AcmNumber);
        }
        /// <summary>
        /// Reads at most one line of grep output, so it returns 1 when grep printed anything and 0
        /// otherwise.
        /// </summary>
        private static int CountNumberOfSerialDevices()
        {
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "grep";
            Info.UseShellExecute = false;
            Info.Arguments = "PRODUCT= /sys/class/tty/ttyACM*/device/uevent";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            int DeviceCount = 0;
            if (!Prcs.StandardOutput.EndOfStream)
            {
                String output = Prcs.StandardOutput.ReadLine();
                DeviceCount++;
            }
            Prcs.WaitForExit();
            Prcs.Close();
            return DeviceCount;
        }
        /// <summary>
        /// Checks lsusb output: gotit becomes true if one of four gun IDs is listed or the board
        /// check passes, then is forced false unless one of three other USB IDs is also listed.
        /// Throws E1 when the result is false.
        /// </summary>
        private static void CheckForLorlevikLightgun()
        {
            bool gotit = false;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "lsusb";
            Info.UseShellExecute = false;
            Info.Arguments = "";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();
            if (output.Contains("16c0:0f01")) gotit = true;
            if (output.Contains("16c0:0f02")) gotit = true;
            if (output.Contains("16c0:0f38")) gotit = true;
            if (output.Contains("16c0:0f39")) gotit = true;
            if (CheckForPlatform()) gotit = true;

            if (!output.Contains("05a3:9210") &&   // Pi4
                !output.Contains("32e4:9210") &&   // Embedded Pi
                !output.Contains("16d0:109"))      // Pi Zero 2
            {
                gotit = false;
            }
            if (!gotit) throw new Exception("Error please connect Lorlevik Lightgun. E1");
        }
        /// <summary>
        /// Runs v4l2-ctl --list-devices on the configured video device and throws E2 unless the
        /// output names the expected camera; strVideoDevice must be set first.
        /// </summary>
        private static void CheckForLorlevikLightgun2()
        {
            bool gotit = true;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "v4l2-ctl";
            Info.UseShellExecute = false;
            Info.Arguments = "-d " + strVideoDevice + " --list-devices";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();
            if (!output.Contains("LorlevikCam")) gotit = false;
            if (!gotit) throw new Exception("Error please connect Lorlevik Lightgun. E2");
        }
        /// <summary>
        /// Lists /dev/input/by-id and passes only if the camera's input entry is present and either
        /// a gun input entry is present or the board check passes; otherwise throws E3.
        /// </summary>
        private static void CheckForLorlevikLightgun3()
        {
            bool gotit = true;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "ls";
            Info.UseShellExecute = false;
            Info.Arguments = "/dev/input/by-id";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();
            if (!output.Contains("LorlevikCam")) gotit = false;
            if (!output.Contains("Unknown_Lightgun") &&
                !output.Contains("Unknown_LorlevikLightgun"))
            {
                if (!CheckForPlatform()) gotit = false;
            }
            if (!gotit) throw new Exception("Error please connect Lorlevik Lightgun. E3");
        }
        /// <summary>
        /// Reads /proc/cpuinfo and returns true only when it names one specific board model.
        /// </summary>
        private static bool CheckForPlatform()
        {
            bool gotit = true;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "cat";
            Info.UseShellExecute = false;
            Info.Arguments = "/proc/cpuinfo";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();
            if (!output.Contains("Raspberry Pi Zero 2")) gotit = false;
            return gotit;
        }
        /// <summary>
        /// Compares v4l2-ctl --list-ctrls output with three fixed sets of control ranges; the
        /// second set is tried only if the first fails, and the third only if the second fails.
        /// Each set needs every listed range string plus the right presence or absence of gain and
        /// zoom controls, and if none matches it throws E4.
        /// </summary>
        private static void CheckForLorlevikLightgun4()
        {
            bool gotit = true;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "v4l2-ctl";
            Info.UseShellExecute = false;
            Info.Arguments = "-d " + strVideoDevice + " --list-ctrls";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            //brightness 0x00980900 (int)    : min = 0 max = 255 step = 1 default = 110 value = 110
            //contrast 0x00980901 (int)    : min = 0 max = 127 step = 1 default = 32 value = 32
            //exposure_time_absolute 0x009a0902 (int)    : min = 19 max = 5000 step = 1 default = 39 value = 78 flags = inactive
            //white_balance_temperature 0x0098091a (int)    : min = 2800 max = 6500 step = 1 default = 2800 value = 2800 flags = inactive
            //gamma 0x00980910 (int)    : min = 0 max = 127 step = 1 default = 40 value = 40
            //hue 0x00980919 (int)    : min = -15 max = 15 step = 1 default = 0 value = 0
            Prcs.WaitForExit();
            Prcs.Close();

            if (output.Contains("gain")) gotit = false;
            if (!output.Contains("zoom")) gotit = false;
            if (!output.Contains("compensation")) gotit = false;
            if (!output.Contains("min=0 max=255 step=1 default=110")) gotit = false;
            if (!output.Contains("min=0 max=127 step=1 default=32")) gotit = false;
            if (!output.Contains("min=19 max=5000 step=1 default=39")) gotit = false;
            if (!output.Contains("min=2800 max=6500 step=1 default=2800")) gotit = false;
            if (!output.Contains("min=0 max=127 step=1 default=40")) gotit = false;
            if (!output.Contains("min=-15 max=15 step=1 default=0")) gotit = false;
            if (!output.Contains("min=1 max=10 step=1 default=7")) gotit = false;
            if (!gotit)
            {
                //saturation 0x00980902 (int)    : min=-64 max=64 step=1 default=0 value=-44
                //white_balance_temperature_auto 0x0098090c (bool)   : default=1 value=1

                //gain 0x00980913 (int)    : min=0 max=95 step=1 default=10 value=10
                //exposure 0x00980911 (int)    : min=10 max=626 step=1 default=156 value=9
                //white_balance_temperature 0x0098090a (int)    : min=2800 max=6500 step=1 default=4600 value=4000 flags=inactive
                //sharpness 0x0098091b (int)    : min=1 max=8 step=1 default=1 value=2
                //hue 0x00980915 (int)    : min=64 max=300 step=1 default=84 value=64
                //gamma 0x00980910 (int)    : min=1 max=7 step=1 default=2 value=2
                gotit = true;
                if (!output.Contains("gain")) gotit = false;
                if (output.Contains("zoom")) gotit = false;
                if (!output.Contains("compensation")) gotit = false;
                if (!output.Contains("min=-64 max=64 step=1 default=0")) gotit = false;
                if (!output.Contains("min=0 max=95 step=1 default=10")) gotit = false;
                if (!output.Contains("min=10 max=626 step=1 default=156")) gotit = false;
                if (!output.Contains("min=2800 max=6500 step=1 default=4600")) gotit = false;
                if (!output.Contains("min=1 max=8 step=1 default=1")) gotit = false;
                if (!output.Contains("min=64 max=300 step=1 default=84")) gotit = false;
                if (!output.Contains("min=1 max=7 step=1 default=2")) gotit = false;
            }
            if (!gotit)
            {
                //hue 0x00980919 (int)    : min=-180 max=180 step=1 default=0 value=28
                //white_balance_temperature 0x0098090c (int)    : min=2800 max=6500 step=1 default=4000 value=4000 flags=inactive
                //sharpness 0x0098091b (int)    : min=0 max=7 step=1 default=2 value=2
                //backlight_compensation 0x0098091c (int)    : min=0 max=12 step=1 default=0 value=0
                //exposure_absolute 0x009a0902 (int)    : min=10 max=2500 step=1 default=18 value=18
                gotit = true;
                if (!output.Contains("gain")) gotit = false;
                if (output.Contains("zoom")) gotit = false;
                if (!output.Contains("compensation")) gotit = false;
                if (!output.Contains("min=0 max=255 step=1 default=128")) gotit = false;
                if (!output.Contains("min=0 max=255 step=1 default=34")) gotit = false;
                if (!output.Contains("min=-180 max=180 step=1 default=0")) gotit = false;
                if (!output.Contains("min=2800 max=6500 step=1 default=4000")) gotit = false;
                if (!output.Contains("min=0 max=7 step=1 default=2")) gotit = false;
                if (!output.Contains("min=0 max=12 step=1 default=0")) gotit = false;
                if (!output.Contains("min=10 max=2500 step=1 default=18")) gotit = false;
            }

            if (!gotit) throw new Exception("Error please connect Lorlevik Lightgun. E4");
        }
        /// <summary>
        /// Lists /dev/input/by-path and throws E5 unless an entry containing axp80 is present.
        /// </summary>
        private static void CheckForH6()
        {
            bool gotit = true;
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "ls";
            Info.UseShellExecute = false;
            Info.Arguments = "/dev/input/by-path";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();

            Prcs.WaitForExit();
            Prcs.Close();

            if (!output.Contains("axp80")) gotit = false;
            if (!gotit) throw new Exception("Error please connect Lorlevik Lightgun. E5");
        }
        /// <summary>
        /// Reads the AppSettings keys into fields and derives their numeric forms. A missing key
        /// reads as null, which Convert turns into 0, but an empty or non-numeric value throws
        /// FormatException and ends startup in MainThread.
        /// </summary>
        private static void ReadConfigValues()
        {
            //Serial Variables
            strSerialPortWrite = ConfigurationManager.AppSettings["SerialPortWrite"];
            strSerialPortSecondary = ConfigurationManager.AppSettings["SerialPortSecondary"];
            strVideoDevice = ConfigurationManager.AppSettings["VideoDevice"];

            //Calibration
            strCalibrateX = ConfigurationManager.AppSettings["CalibrateX"];
            strCalibrateY = ConfigurationManager.AppSettings["CalibrateY"];

            //Offsets
            strOffsetX = ConfigurationManager.AppSettings["OffsetX"];
            strOffsetY = ConfigurationManager.AppSettings["OffsetY"];
            strOffsetXRatio = ConfigurationManager.AppSettings["OffsetXRatio"];
            strOffsetYRatio = ConfigurationManager.AppSettings["OffsetYRatio"];
            strOffsetGunsightY = ConfigurationManager.AppSettings["OffsetGunsightY"];


            // These four must be numbers; only the gunsight offset below may be left empty.
            dblXOffset = System.Convert.ToDouble(strOffsetX);
            dblYOffset = System.Convert.ToDouble(strOffsetY);
            dblXRatio = System.Convert.ToDouble(strOffsetXRatio);
            dblYRatio = System.Convert.ToDouble(strOffsetYRatio);
            if (strOffsetGunsightY != "") dblYOffsetGunsight = System.Convert.ToDouble(strOffsetGunsightY);

            //Colour Match Variables
            strColourMatchRGB = ConfigurationManager.AppSettings["ColourMatchRGB"];
            strColourMatchRange = ConfigurationManager.AppSettings["ColourMatchRange"];

            strGangstaSetting = ConfigurationManager.AppSettings["GangstaSetting"];

            // CameraRes "640,480" splits into 640 and 480; a value without a comma throws
            // IndexOutOfRangeException when the second part is read.
            strCameraRes = ConfigurationManager.AppSettings["CameraRes"];
            boolSaveEachFrameToFile = ConfigurationManager.AppSettings["SaveEachFrameToFile"] == "1";
            boolOffscreenReload = ConfigurationManager.AppSettings["OffscreenReload"] == "1";

            //Working out resolution to ask the Lightgun for
            intCameraResX = System.Convert.ToUInt16(strCameraRes.Split(',')[0]);
            intCameraResY = System.Convert.ToUInt16(strCameraRes.Split(',')[1]);

            //Setting up the colour matching
            intColourMatchRed = System.Convert.ToInt16(strColourMatchRGB.Split(',')[0]);
            intColourMatchGreen = System.Convert.ToInt16(strColourMatchRGB.Split(',')[1]);
            intColourMatchBlue = System.Convert.ToInt16(strColourMatchRGB.Split(',')[2]);
            EucFilter = new EuclideanColorFiltering();
            // Color.FromArgb throws unless all three parsed channels are 0–255.
            if (boolEnableColourMatch)
            {
                EucFilter.CenterColor = new RGB(Color.FromArgb(intColourMatchRed, intColourMatchGreen, intColourMatchBlue));
                // FilterRadius is set only inside this branch, so with colour matching off it
                // stays 0.
                FilterRadius = System.Convert.ToInt16(strColourMatchRange);
                EucFilter.Radius = FilterRadius;
            }


            //MISC
            intMinimumBlobSize = System.Convert.ToInt16(ConfigurationManager.AppSettings["MinimumBlobSize"]);
            boolEnableAntiJitter = (ConfigurationManager.AppSettings["EnableAntiJitter"] == "1");
            dblAntiJitterPercentage = System.Convert.ToDouble(ConfigurationManager.AppSettings["AntiJitterPercentage"]);
            // The "smooth" argument forces anti-jitter on whatever the config says.
            if (boolSmooth) boolEnableAntiJitter = true;
            ColourSearchRed = intColourMatchRed;
            ColourSearchGreen = intColourMatchGreen;
            ColourSearchBlue = intColourMatchBlue;

            // For a range of 100 this is 10000; pixel tests compare it with the squared RGB
            // distance, so no square root is taken per pixel.
            FilterRadiusSquared = FilterRadius * FilterRadius;
            intConsoleOutputVerbose0to2 = System.Convert.ToInt16(ConfigurationManager.AppSettings["ConsoleOutputVerbose0to2"]);

            if (intConsoleOutputVerbose0to2 > 1) intConsoleOutputVerbose0to2 = 1; //Due to being too slow

            boolMatchOnlyWherePointing = (ConfigurationManager.AppSettings["MatchOnlyWherePointing"] == "1");

            IAgreeRecoilTerms = (ConfigurationManager.AppSettings["IAgreeRecoilTermsInLicense"] == "1");
            EnableRecoil = (ConfigurationManager.AppSettings["EnableRecoil"] == "1");
            RecoilTrigger = (ConfigurationManager.AppSettings["RecoilTrigger"] == "1");
            RecoilTriggerOffscreen = (ConfigurationManager.AppSettings["RecoilTriggerOffscreen"] == "1");
            RecoilPumpActionOnEvent = (ConfigurationManager.AppSettings["RecoilPumpActionOnEvent"] == "1");
            RecoilPumpActionOffEvent = (ConfigurationManager.AppSettings["RecoilPumpActionOffEvent"] == "1");
            RecoilFrontLeft = (ConfigurationManager.AppSettings["RecoilFrontLeft"] == "1");
            RecoilFrontRight = (ConfigurationManager.AppSettings["RecoilFrontRight"] == "1");
            RecoilBackLeft = (ConfigurationManager.AppSettings["RecoilBackLeft"] == "1");
            RecoilBackRight = (ConfigurationManager.AppSettings["RecoilBackRight"] == "1");
            TriggerRecoilNormalOrRepeat = (ConfigurationManager.AppSettings["TriggerRecoilNormalOrRepeat"] == "1");
            // Converted as a 16-bit integer before clamping, so values outside that type's range
            // throw before the clamp can apply.
            RecoilStrength = System.Convert.ToInt16(ConfigurationManager.AppSettings["RecoilStrength"]);
            if (RecoilStrength > 100) RecoilStrength = 100;
            if (RecoilStrength < 0) RecoilStrength = 0;
            AutoRecoilStrength = System.Convert.ToInt16(ConfigurationManager.AppSettings["AutoRecoilStrength"]);
            if (AutoRecoilStrength > 200) AutoRecoilStrength = 200;
            if (AutoRecoilStrength < 0) AutoRecoilStrength = 0;
            AutoRecoilStartDelay = System.Convert.ToInt16(ConfigurationManager.AppSettings["AutoRecoilStartDelay"]);
            if (AutoRecoilStartDelay > 200) AutoRecoilStartDelay = 200;
            if (AutoRecoilStartDelay < 0) AutoRecoilStartDelay = 0;
            AutoRecoilDelayBetweenPulses = System.Convert.ToInt16(ConfigurationManager.AppSettings["AutoRecoilDelayBetweenPulses"]);
            if (AutoRecoilDelayBetweenPulses > 200) AutoRecoilDelayBetweenPulses = 200;
            if (AutoRecoilDelayBetweenPulses < 0) AutoRecoilDelayBetweenPulses = 0;

            EnableCalibration = (ConfigurationManager.AppSettings["EnableCalibration"] == "1");
            AutoSaveCalibrationInLightgun = (ConfigurationManager.AppSettings["AutoSaveCalibrationInLightgun"] == "1");
            TestMode = (ConfigurationManager.AppSettings["Test"] == "1");

            // Optional key; when absent, PS2FlashDelay keeps its default 0, which repeats the
            // packet with no wait.
            if (ConfigurationManager.AppSettings["PS2FlashDelay"] != null)
            {
                PS2FlashDelay = System.Convert.ToInt32(ConfigurationManager.AppSettings["PS2FlashDelay"]);
            }
        }
        /// <summary>
        /// Sends the gun its mode, camera-name query, buttons, recoil, calibration, firmware query
        /// and secondary-port setting in a fixed order over Serial_tty, which HandshakeWithLightgun
        /// must already have opened. Replies are read after fixed sleeps, and the input buffer is
        /// drained before each query so a stale byte is not taken as the answer.
        /// </summary>
        private static void SetupLightgunSettings()
        {
            // Every command is 7 bytes: 170, a command byte, four argument bytes, 187. The buffer
            // is reused, so argument bytes keep whatever an earlier command put there unless
            // reset.
            byte[] data = new byte[7];
            data[0] = 170;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 0;
            data[6] = 187;
            //Light Gun Mode

            if (boolOffscreenReload)
            {
                data[1] = 54;
                Serial_tty.Write(data, 0, 7);
            }
            else
            {
                data[1] = 55;
                Serial_tty.Write(data, 0, 7);
            }
            // The gun's camera name is only needed when no video device is configured, because
            // StartCamera then searches for it.
            if (strVideoDevice == "")
            {
                // The reply must be exactly 15 characters; if fewer than 15 bytes are waiting
                // after 50 ms nothing is read and the array stays filled with null characters.
                char[] cameraName = new char[15];
                Thread.Sleep(10);
                while (Serial_tty.BytesToRead > 0)
                {
                    Serial_tty.ReadByte();
                    Thread.Sleep(10);
                }
                data[1] = 102;
                Serial_tty.Write(data, 0, 7);
                Thread.Sleep(50);
                if (Serial_tty.BytesToRead > 14)
                {
                    for (int i = 0; i < cameraName.Length; i++)
                    {
                        cameraName[i] = Convert.ToChar(Serial_tty.ReadByte());
                    }
                }
                // TrimEnd strips the padding spaces, so a 12-character name padded to 15 comes
                // back as 12 characters.
                LightgunCameraName = new string(cameraName).TrimEnd();
                Console.WriteLine("CameraName: " + LightgunCameraName);
            }
            else
            {
                Console.WriteLine("CameraNameManuallySet: " + strVideoDevice);
            }
            // The mapping list must exist before AssignButtons indexes into it.
            SetUpButtonMapping();
            //Button Mapping
            AssignButtons();
            if (intConsoleOutputVerbose0to2 > 0) Console.WriteLine("Assigned buttons.");
            if (EnableRecoil && IAgreeRecoilTerms)
            {
                AssignRecoil();
                Console.WriteLine("Assigned Recoil.");
            }
            else
            {
                SwitchOffRecoil();
                Console.WriteLine("Recoil Off");
            }
            // data[2] is set to 1 or 0 here and not cleared afterwards, so the calibration,
            // firmware and secondary-port commands below also go out with that value in byte 2.
            if (EnableCalibration)
            {
                data[1] = 180;
                data[2] = 1;
                Serial_tty.Write(data, 0, 7);

            }
            else
            {
                data[1] = 180;
                data[2] = 0;
                Serial_tty.Write(data, 0, 7);
            }
            // A config value wins; otherwise the gun's stored value is requested with command 104.
            if (strCalibrateX != "")
            {
                dblCalibrateX = System.Convert.ToDouble(strCalibrateX);
            }
            else
            {
                Thread.Sleep(100);
                while (Serial_tty.BytesToRead > 0)
                {
                    Serial_tty.ReadByte();
                }
                data[1] = 104;
                Serial_tty.Write(data, 0, 7);
                int X1 = 0;
                int X2 = 0;
                Thread.Sleep(150);
                if (Serial_tty.BytesToRead > 0) X1 = Serial_tty.ReadByte();
                Thread.Sleep(50);
                if (Serial_tty.BytesToRead > 0) X2 = Serial_tty.ReadByte();
                // The gun sends hundredths of a percent offset by 10000 as two bytes: 39 and 56
                // give 39*256+56 = 10040, minus 10000 is 40, divided by 100 is 0.4. Results beyond
                // ±99 are treated as 0; if no bytes arrive the value is -100, which also becomes
                // 0.
                double TotalValue = X1 * 256;
                TotalValue += X2;
                TotalValue -= 10000;
                if (TotalValue != 0) TotalValue /= 100;
                if (TotalValue > 99) TotalValue = 0;
                if (TotalValue < -99) TotalValue = 0;

                dblCalibrateX = TotalValue;
                Console.WriteLine("CalibrationX from gun: " +TotalValue);
            }

            if (strCalibrateY != "")
            {
                dblCalibrateY = System.Convert.ToDouble(strCalibrateY);
            }
            else
            {
                // Same encoding as X, requested with command 105, but without the 100 ms wait
                // before draining.
                while (Serial_tty.BytesToRead > 0)
                {
                    Serial_tty.ReadByte();
                }
                data[1] = 105;
                Serial_tty.Write(data, 0, 7);
                int Y1 = 0;
                int Y2 = 0;
                Thread.Sleep(150);
                if (Serial_tty.BytesToRead > 0) Y1 = Serial_tty.ReadByte();
                Thread.Sleep(50);
                if (Serial_tty.BytesToRead > 0) Y2 = Serial_tty.ReadByte();
                double TotalValue = Y1 * 256;
                TotalValue += Y2;
                TotalValue -= 10000;
                if (TotalValue != 0) TotalValue /= 100;
                if (TotalValue > 99) TotalValue = 0;
                if (TotalValue < -99) TotalValue = 0;
                dblCalibrateY = TotalValue;
                Console.WriteLine("CalibrationY from gun: " + TotalValue);
            }
            while (Serial_tty.BytesToRead > 0) Serial_tty.ReadByte();

            // The firmware reply is read without checking BytesToRead, so it blocks until the
            // bytes arrive: Serial_tty has no read timeout set.
            data[1] = 101;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(50);
            // Two bytes, major then minor, printed as vMAJOR.MINOR.
            int major = Serial_tty.ReadByte();
            int minor = Serial_tty.ReadByte();
            Console.WriteLine("Lightgun Firmware: v" + major + "." + minor);
            if (strSerialPortSecondary != "")
            {
                //Default is to ignore the serial data
                data[1] = 50;
                Serial_tty.Write(data, 0, 7);
                Console.WriteLine("Sending serial data to: " + strSerialPortSecondary);
            }
            else
            {
                data[1] = 51;
                Serial_tty.Write(data, 0, 7);
            }
        }
        /// <summary>
        /// Called once, after the frame loop returns.
        /// </summary>
        private static void CloseSerial()
        {
            Serial_tty.Close();
        }

        /// <summary>
        /// Opens the secondary port at 57600 baud, 8 data bits, no parity, one stop bit, with
        /// 1-second timeouts, so a stalled device raises TimeoutException instead of blocking a
        /// frame indefinitely.
        /// </summary>
        private static void SetupSecondarySerial()
        {
            Serial_tty_secondary = new SerialPort();
            Serial_tty_secondary.PortName = strSerialPortSecondary;
            Serial_tty_secondary.BaudRate = 57600;
            Serial_tty_secondary.Parity = Parity.None;
            Serial_tty_secondary.DataBits = 8;
            Serial_tty_secondary.StopBits = StopBits.One;
            Serial_tty_secondary.WriteTimeout = 1000;
            Serial_tty_secondary.ReadTimeout = 1000;
            Serial_tty_secondary.DtrEnable = true;
            Serial_tty_secondary.RtsEnable = true;
            Serial_tty_secondary.Open();
        }
        /// <summary>
        /// Opens the gun port at 115200 baud and runs a two-way challenge exchange. The host sends
        /// a hash of a random value and checks the gun's reply hash; then it hashes a value from
        /// the gun and sends that back, and the gun answers with a text line. Both the host check
        /// and a "true" reply are required, otherwise it throws and startup stops.
        /// </summary>
        private static void HandshakeWithLightgun()
        {
            Serial_tty = new SerialPort();
            Serial_tty.PortName = strSerialPortWrite;
            Serial_tty.BaudRate = 115200;
            Serial_tty.DtrEnable = true;
            Serial_tty.RtsEnable = true;
            
            // No read timeout is set, so the blocking reads here and in SetupLightgunSettings wait
            // until bytes arrive.
            Serial_tty.Open();
            bool gotit = false;

            if (!gotit)
            {
                //Security Handshake
                byte[] data = new byte[7];
                data[0] = Convert.ToByte(170);
                data[1] = Convert.ToByte(110);
                data[2] = Convert.ToByte(0);
                data[3] = Convert.ToByte(0);
                data[4] = Convert.ToByte(0);
                data[5] = Convert.ToByte(0);
                data[6] = Convert.ToByte(187);
                // Command 110 starts the exchange.
                Serial_tty.Write(data, 0, 7);
                //Flush serial input to remove garbage
                if (Serial_tty.BytesToRead > 0)
                {
                    System.Threading.Thread.Sleep(100);
                    string strDitch = Serial_tty.ReadExisting();
                }

                //Get
                string Challenge = Guid.NewGuid().ToString();
                // A fresh GUID hashed with SHA-256 gives a 32-byte challenge that differs on every
                // run.
                SHA256 sha256Hash = SHA256.Create();
                byte[] ChallengeBytes = System.Text.Encoding.ASCII.GetBytes(Challenge);
                byte[] ChallengeHash = sha256Hash.ComputeHash(ChallengeBytes);
                Serial_tty.Write(ChallengeHash, 0, 32);
                // The expected reply is SHA-256 over 73 bytes: the 32 challenge bytes followed by
                // characters 32 to 72 of CheckCode, so the string's first 32 characters are not
                // used.
                byte[] ExpectedData = new byte[73];
                for (int i = 0; i < 32; i++)
                {
                    ExpectedData[i] = ChallengeHash[i];
                }
                string CheckCode = "ThisSpaceIsBlankThisSpaceIsBlankHANDSHAKE_SECRET_PLACEHOLDER_XXXXXXXXXXXX";
                for (int i = 32; i < 73; i++)
                {
                    ExpectedData[i] = System.Convert.ToByte(CheckCode.ToCharArray()[i]);
                }
                byte[] ExpectedHash = sha256Hash.ComputeHash(ExpectedData);
                // Waits in 10 ms steps until all 32 reply bytes are buffered, with no upper limit
                // on the wait.
                while (Serial_tty.BytesToRead < 32)
                {
                    System.Threading.Thread.Sleep(10);
                }
                System.Threading.Thread.Sleep(5);
                string Resp = "";
                byte[] response = new byte[32];
                Serial_tty.Read(response, 0, 32);
                bool correct = true;
                for (int i = 0; i < 32; i++)
                {
                    if (response[i] != ExpectedHash[i]) correct = false;
                }
                // Any mismatched byte leaves gotit false, and the "true" branch below does not set
                // it back, so both checks must pass.
                gotit = correct;
                if (Serial_tty.BytesToRead > 0)
                {
                    string strDitch = Serial_tty.ReadExisting();
                }
                //Put
                data[1] = Convert.ToByte(109);

                // Command 109 asks the gun for its own 32-byte challenge.
                Serial_tty.Write(data, 0, 7);
                string IdentCode = "12345678901234567890123456789012RESPONSE_SECRET_PLACEHOLDER_XXXXXXXXXX";
                while (Serial_tty.BytesToRead < 32)
                {
                    System.Threading.Thread.Sleep(10);
                }
                // The buffer holds the gun's 32 bytes followed by characters 32 to 69 of
                // IdentCode, but only the first 64 bytes are hashed and sent back.
                response = new byte[70];
                Serial_tty.Read(response, 0, 32);
                for (int i = 32; i < 70; i++)
                {
                    response[i] = System.Convert.ToByte(IdentCode.ToCharArray()[i]);
                }
                sha256Hash = SHA256.Create();
                byte[] rHash = sha256Hash.ComputeHash(response, 0, 64);
                Serial_tty.Write(rHash, 0, 32);
                // Waits for at least 5 bytes, then ReadLine reads up to the newline; the answer
                // must be exactly "true".
                while (Serial_tty.BytesToRead < 5)
                {
                    System.Threading.Thread.Sleep(10);
                }
                Resp = Serial_tty.ReadLine();
                
                Console.WriteLine("Starting.....");
                if (Resp == "true")
                {
                    //Switch into Gun Mode
                    data = new byte[7];
                    data[0] = Convert.ToByte(170);
                    data[1] = Convert.ToByte(121);
                    data[2] = Convert.ToByte(0);
                    data[3] = Convert.ToByte(0);
                    data[4] = Convert.ToByte(0);
                    data[5] = Convert.ToByte(0);
                    data[6] = Convert.ToByte(187);
                    // Command 121 is sent twice, 150 ms apart.
                    Serial_tty.Write(data, 0, 7);
                    Thread.Sleep(150);
                    Serial_tty.Write(data, 0, 7);
                    
                }
                else
                {
                    gotit = false;
                }
            }

            if (!gotit)
            {
                Console.WriteLine("Please connect lightgun");

                throw new Exception("Cannot communicate with lightgun");
            }
        }
        /// <summary>
        /// Thin wrapper over SdlInterface.KeyboardPoll.
        /// </summary>
        private static void Poll()
        {
            SdlInterface.KeyboardPoll();
        }

        public Program()
        {
        }

        /// <summary>
        /// Opens SDL if asked, finds and verifies the camera, applies camera controls, allocates
        /// the working bitmap and runs the frame loop until it ends. Each pass fetches one frame,
        /// retrying after empty fetches, processes it unless frames are being skipped, and updates
        /// the frame-rate average.
        /// </summary>
        private static void StartCamera()
        {
            if (boolEnableSDL)
            {
                // The "thin" argument passes 10 instead of 40 to StartSDL.
                if (boolThinSdlBorder)
                {
                    SdlInterface.StartSDL(10, true);
                }
                else
                {
                    SdlInterface.StartSDL(40, true);

                }
            }
            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("Starting Camera " + intCameraResX + "x" + intCameraResY);
            // A configured device path skips the name search but must still pass both camera
            // checks.
            if (strVideoDevice != "")
            {

                //Check if camera loaded correctly
                //v4l2-ctl -d 1 --list-formats
                //v4l2-ctl -d 1 --list-ctrls

                CheckForLorlevikLightgun2();
                CheckForLorlevikLightgun4();
                // LorlevikCam : LorlevikCam (usb-3f980000.usb-1.3):
                //	/dev/video1 id=-1076998144, type=video

                /*LorlevikCam : LorlevikCam (usb-3f980000.usb-1.3):
                  /dev/video2
                  /dev/media2*/


                //v4l2-ctl -d 1 --list-devices
                

                CameraInterface.StartCamera(ref camera, strVideoDevice, intCameraResX, intCameraResY, strCameraVideoEncodingMjpegOrYUYV);
                
            }
            else
            {
                bool foundCamera = false;
                String deviceNumber="";
                // Tries /dev/video0 to /dev/video9 and stops at the first device whose v4l2-ctl
                // --info output contains the gun's camera name.
                for (int i=0;i<10;i++)
                {
                    if (CheckForCameraName(i.ToString(), LightgunCameraName))
                    {
                        deviceNumber = i.ToString();
                        foundCamera = true;
                        Console.WriteLine("Found Camera " + LightgunCameraName + " on /dev/video" + deviceNumber);
                        i = 10;
                    }
                }
                if (!foundCamera)
                {
                    Console.WriteLine("Could not find Lorlevik Lightgun Camera Device.");
                    Console.WriteLine("Camera ID maybe incorrectly set, please see CameraBoardSwap.pdf in the Lorlevik software zip.");
                    throw new Exception("Please connect Lorlevik Lightgun. E765");
                }
                // Stored first because both camera checks read strVideoDevice, so they test the
                // device just found.
                strVideoDevice = "/dev/video" + deviceNumber;
                CheckForLorlevikLightgun2();
                CheckForLorlevikLightgun4();
                CameraInterface.StartCamera(ref camera, strVideoDevice, intCameraResX, intCameraResY, strCameraVideoEncodingMjpegOrYUYV);
            }
            // Controls are applied after the camera starts because each call needs the camera
            // handle.
            CameraSettings();
            // 24-bit bitmap at the camera size; with DecompressJpegInC it stays locked for the
            // whole loop, and bmData is what the pixel code reads through.
            bm = new Bitmap(System.Convert.ToInt16(intCameraResX), System.Convert.ToInt16(intCameraResY), PixelFormat.Format24bppRgb);
            bmData = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadWrite, bm.PixelFormat);
            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("About to start processing video frames.");

            // Sit loading the camera frames.	
            int TestSDLCounter = 0;
            // 1800 frames, counted only while SDL is on.
            int TestSDLCounterLimit = 30 * 60; //60=1 second
            // Keeps running while under the frame limit, or not in 30-second mode, or in
            // calibration mode; ExitApp stops it in every case.
            while ((TestSDLCounter <= TestSDLCounterLimit || (!boolOnlyRunForThirtySeconds) || boolInCalibrationMode) && !ExitApp)
            {
                if (boolEnableSDL) TestSDLCounter++;

                // Grab the actual frame
                DateTime dtStartOfFrame = DateTime.Now;
                int errCount = 0;
                bool noFrame = true;

                videoframeBuffer frame;
                // Mode 1 is requested only when the frame will be processed; skipped frames are
                // fetched with mode 0.
                if (DecompressJpegInC && SkipNextFrame < 1)
                {
                    frame = CameraInterface.GetFrame(camera,1);
                }
                else
                {
                    frame = CameraInterface.GetFrame(camera, 0);
                }
                

                if (frame.Size > 0)
                {
                    noFrame = false;
                }
                else
                {
                    errCount++;

                }
                // Retries until a frame with data arrives; after more than 100 empty fetches it
                // ends SDL, stops the camera and throws, which ends the program through
                // MainThread's catch.
                while (noFrame == true)
                {
                    if (DecompressJpegInC && SkipNextFrame < 1)
                    {
                        frame = CameraInterface.GetFrame(camera, 1);
                    }
                    else
                    {
                        frame = CameraInterface.GetFrame(camera, 0);
                    }
                    if (frame.Size > 0)
                    {
                        noFrame = false;
                    }
                    else
                    {
                        errCount++;
                        if (errCount > 100)
                        {
                            if (boolEnableSDL)
                            {
                                SdlInterface.EndSDL();
                            }
                            try
                            {
                                CameraInterface.StopCamera(camera);
                            }
                            catch { }
                            Console.WriteLine("Issue reading video frames, check USB connection, exiting");
                            throw new Exception("Issue reading video frames, check USB connection, exiting");
                        }
                    }
                }
                
                // dtStart marks the start of processing for the verbose timing messages.
                dtStart = DateTime.Now;
                // Skipped frames are neither redirected nor decoded.
                if (SkipNextFrame < 1) //Go the laborious route
                {
                    if (DecompressJpegInC)
                    {
                        // No copy is made: the locked bitmap's Scan0 is pointed at the frame
                        // buffer, so every pixel read this frame goes straight to camera memory.
                        bmData.Scan0 = frame.Data;
                        // Bitmap.Save needs the bitmap unlocked; it is locked again right away
                        // because later code reads through bmData.
                        if (boolSaveEachFrameToFile)
                        {
                            bm.UnlockBits(bmData);
                            bm.Save("raw.bmp");
                            bmData = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadWrite, bm.PixelFormat);
                        }

                    }
                    else
                    {
                        // This section takes an age.
                        byte[] frameBytes = new byte[frame.Size];
                        // Copies the compressed frame into managed memory and decodes it into a
                        // new Bitmap, replacing bm on every frame.
                        Marshal.Copy(frame.Data, frameBytes, 0, frame.Size);
                        using (MemoryStream frameStream = new MemoryStream(frameBytes))
                        {
                            bm = new Bitmap(frameStream);
                            if (boolSaveEachFrameToFile) bm.Save("raw.bmp");
                        }

                    }
                }

                // Exceptions from ProcessImage are swallowed so one bad frame does not end the
                // loop.
                if (SkipNextFrame < 1)
                {
                    SkipNextFrame = 0;
                    
                    try
                    {
                        ProcessImage();
                    }
                    catch { }
                }
                else
                {
                    // Skipped frames only count down and wait 10 ms, so no detection runs for
                    // them.
                    SkipNextFrame--;
                    Thread.Sleep(10);
                }

                // Uses the TimeSpan's millisecond component, which equals the total only while a
                // frame takes under a second.
                FrameTime = (DateTime.Now - dtStartOfFrame).Milliseconds;
                FrameRateQueue.Enqueue(FrameTime);
                if (FrameRateQueue.Count > 50)
                {
                    FrameRateQueue.Dequeue();
                    // Integer average over the 50 kept frames: a sum of 1650 ms gives 33 ms, and
                    // 1000/33 gives 30 fps.
                    dblAverageFrameRate = 1000 / (FrameRateQueue.Sum() / 50);
                    if (intConsoleOutputVerbose0to2 > 0) Console.WriteLine("FrameRate " + dblAverageFrameRate + "fps");
                }
            }
            // Separates the frame-limit stop from the bottom-right exit when printing why the loop
            // ended.
            if (TestSDLCounter > TestSDLCounterLimit && (!ExitApp))
            {
                Console.WriteLine("Calibration utility exited after 30 seconds as designed.");
            }
            if (ExitApp) Console.WriteLine("Calibration utility exited as designed after pointing in the bottom right of the screen.");
            // Stops the camera after a normal loop exit; exceptions that leave the loop skip this
            // call, except the fetch-failure path, which stops the camera itself.
            CameraInterface.StopCamera(camera);
            if (boolEnableSDL)
            {

            }

        }
        /// <summary>
        /// Checks /dev for a video entry with the given number, then runs v4l2-ctl --info on it and
        /// looks for the name anywhere in the output. Because the test is a substring match, an
        /// empty name matches any device that exists.
        /// </summary>
        private static bool CheckForCameraName(String DeviceNumber, String CameraName)
        {
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.FileName = "ls";
            Info.UseShellExecute = false;
            Info.Arguments = "/dev";
            Info.RedirectStandardOutput = true;
            Process Prcs = Process.Start(Info);
            String output = Prcs.StandardOutput.ReadToEnd();
            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine(output);
            Prcs.WaitForExit();
            Prcs.Close();
            if (output.Contains("video" + DeviceNumber))
            {
                Info = new ProcessStartInfo();
                Info.FileName = "v4l2-ctl";
                Info.UseShellExecute = false;
                String devicePath = "/dev/video" + DeviceNumber;
                Info.Arguments = "-d " + devicePath + " --info";
                Info.RedirectStandardOutput = true;
                Prcs = Process.Start(Info);
                output = Prcs.StandardOutput.ReadToEnd();
                if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine(output);
                Prcs.WaitForExit();
                Prcs.Close();
                return output.Contains(CameraName);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sets exposure mode and value, brightness, contrast, saturation, hue and white balance
        /// from the config, picking an exposure from the gun's camera name when none is configured.
        /// A 1–11 character name also marks the camera as upright.
        /// </summary>
        private static void CameraSettings()
        {
            // Names longer than 11 characters get a 500 ms pause before any control is set and
            // another second before the exposure is chosen.
            if (LightgunCameraName.Length > 11) Thread.Sleep(500);
            // Exposure mode 3 is set first; the final mode and value are applied further down.
            CameraInterface.SetCameraControlExposureAuto(3, camera);

            String CameraExposureMode = ConfigurationManager.AppSettings["CameraExposureAuto"];
            if (LightgunCameraName.Length > 11) Thread.Sleep(1000);
            String CameraExposure = ConfigurationManager.AppSettings["CameraExposure"];
            // With no configured exposure and a known camera name the value comes from the name;
            // with no name the else-if branch below applies.
            if (CameraExposure == "" && LightgunCameraName != "")
            {
                CameraExposure = "78"; //78 = -7, Normal Lightgun             
                // For names longer than 11 characters, a last character of n or A to F selects 19;
                // other long names keep 78.
                string strLastCharOfName = LightgunCameraName.Substring(LightgunCameraName.Length - 1, 1);
                if ((strLastCharOfName == "n" ||
                     strLastCharOfName == "A" ||
                     strLastCharOfName == "B" ||
                     strLastCharOfName == "C" ||
                     strLastCharOfName == "D" ||
                     strLastCharOfName == "E" ||
                     strLastCharOfName == "F") && LightgunCameraName.Length > 11)
                {
                    CameraExposure = "19"; //19 = -9
                    Console.WriteLine("Exposure AutoSet to " + CameraExposure +" (-9)");
                }
                else
                {
                    // Short names: two specific names use 78; the rest use automatic exposure
                    // unless the exposure mode is configured to something other than 3.
                    if (LightgunCameraName.Length < 12)
                    {
                        if (LightgunCameraName == "LorlevikCamA" || LightgunCameraName == "LorlevikCamB")
                        {
                            CameraExposure = "78"; //78 = -7, Normal Lightgun            
                            Console.WriteLine("Exposure AutoSet to " + CameraExposure + " (-7)");
                        }
                        else
                        {
                            if (CameraExposureMode == "" || CameraExposureMode == "3")
                            {
                                CameraExposure = "A"; //Automatic - AutoExposure
                                Console.WriteLine("Exposure AutoSet to Automatic");
                                Console.WriteLine("If lightgun is struggling to pick up display, try setting CameraExposure to 78 in config instead of blank");
                            }
                            else
                            {
                                CameraExposure = "78"; //78 = -7, Normal Lightgun Manual           
                                Console.WriteLine("Exposure AutoSet to " + CameraExposure + " (-7)");
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("Exposure AutoSet to " + CameraExposure + " (-7)");
                    }
                }
            }
            else if (CameraExposure == "")
            {
                // A manually chosen camera with blank exposure gets 79.
                CameraExposure = "79"; //Normal Lightgun
                Console.WriteLine("As camera is manually set but exposure is auto detect, set to a default " + CameraExposure + " (-7)");
                Console.WriteLine("You might want to consider setting exposure to 19,39 or 79");
            }
            // Any 1–11 character name marks the camera as upright, which flips the sign used for
            // calibration and turns off the final mirroring of percentages in ProcessImage.
            if (LightgunCameraName.Length > 0 && LightgunCameraName.Length < 12)
            {
                boolCameraIsUpsideDown = false;
                intCameraIsUpsideDown = 1;
            }
            // Manual path: mode defaults to 1 and the chosen number is sent. Automatic path: mode
            // defaults to 3 and exposure 78 is still sent.
            if (CameraExposure != "A")
            {
                if (CameraExposureMode == "") CameraExposureMode = "1"; //Manual
                CameraInterface.SetCameraControlExposureAuto(System.Convert.ToInt16(CameraExposureMode), camera);
                CameraInterface.SetCameraControlExposure(System.Convert.ToInt16(CameraExposure), camera);
            }
            else
            {
                if (CameraExposureMode == "") CameraExposureMode = "3"; //Automatic
                CameraInterface.SetCameraControlExposureAuto(System.Convert.ToInt16(CameraExposureMode), camera);
                //Having issues in auto mode, do it this way
                CameraInterface.SetCameraControlExposure(78, camera);
            }
            if (LightgunCameraName.Length < 12) Console.WriteLine("Any jpeg errors can be ignored.");
            int intCameraBrightness = System.Convert.ToInt16(ConfigurationManager.AppSettings["CameraBrightness"]);
            // For two specific short names the configured brightness is lowered by 100 before it
            // is sent.
            if (LightgunCameraName.Length < 12)
            {
                if (LightgunCameraName == "LorlevikCamA" || LightgunCameraName == "LorlevikCamB")
                {
                    intCameraBrightness = intCameraBrightness - 100;
                }
            }

            CameraInterface.SetCameraControlBrightness(intCameraBrightness, camera);
            // Each remaining control is read and sent in turn; a blank value throws
            // FormatException, and a missing key sends 0.
            CameraInterface.SetCameraControlContrast(System.Convert.ToInt16(ConfigurationManager.AppSettings["CameraContrast"]), camera);
            CameraInterface.SetCameraControlSaturation(System.Convert.ToInt16(ConfigurationManager.AppSettings["CameraSaturation"]), camera);
            CameraInterface.SetCameraControlHue(System.Convert.ToInt16(ConfigurationManager.AppSettings["CameraHue"]), camera);
            CameraInterface.SetCameraControlWhiteBalanceAuto(System.Convert.ToInt16(ConfigurationManager.AppSettings["CameraWhiteBalanceAuto"]), camera);
            CameraInterface.SetCameraControlWhiteBalance(System.Convert.ToInt16(ConfigurationManager.AppSettings["CameraWhiteBalance"]), camera);
        }
        /// <summary>
        /// Finds the screen in the current frame and turns the gun's aim into screen percentages.
        /// It applies any pending calibration, builds a half-size mask of pixels near the border
        /// colour, picks the largest four-cornered blob, refines its corners at full resolution,
        /// maps the aim point into it and sends the result through MoveMouse. It ends by updating
        /// the search window and the miss counter that StartCamera uses to skip frames.
        /// </summary>
        private static void ProcessImage()
        {
            // Calibration flagged by the gun's 201 byte is applied before any detection, so it
            // uses the NewCalibration values measured on an earlier frame.
            if (boolPerformCalibration)
            {
                boolPerformCalibration = false;
                //For some reason the screen of calibration data is sometimes invalid, so ignore that
                if (NewCalibrationX > -20 && NewCalibrationX < 20 && NewCalibrationY > -20 && NewCalibrationY < 20)
                {
                    // Rounded to two decimals and multiplied by the orientation sign, so 3.456
                    // with an upside-down camera becomes -3.46.
                    dblCalibrateX = Math.Round(NewCalibrationX, 2, MidpointRounding.ToEven) * intCameraIsUpsideDown;
                    dblCalibrateY = Math.Round(NewCalibrationY, 2, MidpointRounding.ToEven) * intCameraIsUpsideDown;
                    if (AutoSaveCalibrationInLightgun)
                    {
                        byte[] data = new byte[7];
                        data[0] = 170;
                        data[1] = 0;
                        data[2] = 0;
                        data[3] = 0;
                        data[4] = 0;
                        data[5] = 0;
                        data[6] = 187;
                        // Encoded the same way the values were read at startup: -1.5 becomes -150
                        // + 10000 = 9850, sent as bytes 38 and 122 because 38*256 + 122 = 9850.
                        double X = dblCalibrateX;
                        double Y = dblCalibrateY;
                        X *= 100;
                        Y *= 100;
                        X += 10000;
                        Y += 10000;

                        //Save Calibration X
                        data[1] = 106;
                        data[2] = Convert.ToByte(Math.Floor(X / 256));
                        data[3] = Convert.ToByte(X % 256);
                        Serial_tty.Write(data, 0, 7);
                        Thread.Sleep(100);
                        if (Serial_tty.BytesToRead > 0) Serial_tty.ReadByte(); //Ditch response

                        //Save Calibration Y
                        data[1] = 107;
                        data[2] = Convert.ToByte(Math.Floor(Y / 256));
                        data[3] = Convert.ToByte(Y % 256);
                        Serial_tty.Write(data, 0, 7);
                        Thread.Sleep(100);
                        if (Serial_tty.BytesToRead > 0) Serial_tty.ReadByte(); //Ditch response
                    }
                }
            }
            // Set once a position is sent; while false, a configured secondary port gets a
            // buttons-only update further down.
            bool boolMatchQuadrilateralToCamera = false;
            int CameraWidth = bm.Width;
            int CameraHeight = bm.Height;
            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("About to lock image-" + (dtStart - DateTime.Now).Milliseconds);
            Bitmap greyBM = null;
            BitmapData greyBMdata = null;
            // Only algorithm 1 creates greyBM, which the blob counter needs.
            if (intAlgorithm == 1)
            {

                int AreaWidth = bm.Width;
                int AreaHeight = bm.Height;
                int StartX = 0;
                int StartY = 0;
                // The mask is half the frame size on each axis, so one mask pixel covers a 2x2
                // block of frame pixels.
                int GreyWidth = bm.Width / 2;
                int GreyHeight = bm.Height / 2;
                int LastGreyX = 0;
                int LastGreyY = 0;
                Rectangle bmArea = new Rectangle(StartX, StartY, AreaWidth, AreaHeight);
                // The window in frame pixels is the stored half-size box times two: a box at 70,28
                // of 260 by 195 becomes 140,56 of 520 by 390, and the mask shrinks to 260 by 195.
                if (boolReduceWindow && GotNewLastReadings)
                {
                    AreaWidth = LastWidthFound * 2;
                    AreaHeight = LastHeightFound * 2;
                    StartX = LastLeftSideFound * 2;
                    StartY = LastTopSideFound * 2;
                    bmArea = new Rectangle(StartX, StartY, AreaWidth, AreaHeight);
                    GreyWidth = LastWidthFound;
                    GreyHeight = LastHeightFound;
                    LastGreyX = LastLeftSideFound;
                    LastGreyY = LastTopSideFound;
                }
                //Convert the image to an indexed image where all reds that we're looking for or set to 255, everything else black
                if (!DecompressJpegInC) bmData = bm.LockBits(new Rectangle(StartX, StartY, AreaWidth, AreaHeight), ImageLockMode.ReadOnly, bm.PixelFormat);
                // In the managed-decode path the lock already starts at the window corner, so the
                // area handed to the filter starts at 0,0.
                if (!DecompressJpegInC) bmArea = new Rectangle(0, 0, bmData.Width, bmData.Height);
                if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("Locked Image1-" + (dtStart - DateTime.Now).Milliseconds);
                // An 8-bit indexed bitmap's rows are padded to a multiple of 4 bytes, which is why
                // the filters step mask rows by Stride instead of Width.
                greyBM = new Bitmap(GreyWidth, GreyHeight, PixelFormat.Format8bppIndexed);
                greyBMdata = greyBM.LockBits(new Rectangle(0, 0, greyBM.Width, greyBM.Height), ImageLockMode.ReadWrite, greyBM.PixelFormat);
                // From here on CameraWidth and CameraHeight are the half-size dimensions of the
                // whole frame, not of the window.
                CameraWidth = bm.Width / 2;
                CameraHeight = bm.Height / 2;
                if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("Locked Image2-" + (dtStart - DateTime.Now).Milliseconds);
                if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("Start Algorithm 1 -" + (dtStart - DateTime.Now).Milliseconds);
                // Writes 255 into the mask for each 2x2 block that has a matching pixel and 0
                // otherwise.
                FilterImage2(ref bmData, ref greyBMdata, bmArea);
                if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("End Algorithm 1 -" + (dtStart - DateTime.Now).Milliseconds);
            }
            // Find the border
            BlobCounter blobCounter = new BlobCounter();
            // With coupled filtering a blob is dropped only when both its width and height are
            // below MinimumBlobSize; Size ordering puts the largest blobs first.
            blobCounter.FilterBlobs = true;
            blobCounter.MinHeight = intMinimumBlobSize;
            blobCounter.MinWidth = intMinimumBlobSize;
            blobCounter.CoupledSizeFiltering = true;
            blobCounter.ObjectsOrder = ObjectsOrder.Size;
            blobCounter.ProcessImage(greyBMdata);
            Blob[] blobs = blobCounter.GetObjectsInformation();
            // Unlocked only in the managed path; in the other path bm stays locked for the next
            // frame.
            if (!DecompressJpegInC) bm.UnlockBits(bmData);
            greyBM.UnlockBits(greyBMdata);

            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("Blob Counter Done-" + blobs.Length + "blobs-" + (dtStart - DateTime.Now).Milliseconds);

            SimpleShapeChecker shapeChecker = new SimpleShapeChecker();
            List<IntPoint> edgePoints = null;
            List<IntPoint> corners;

            // The largest qualifying candidate wins; -1 means none was found.
            double LargestArea = 0;
            int LargestAreaBlobKey = -1;

            for (int i = 0, n = blobs.Length; i < n; i++)
            {
                bool proceed = true;
                edgePoints = blobCounter.GetBlobsEdgePoints(blobs[i]);
                // A blob touching two edges of the mask gets that frame corner added to its
                // outline, so a screen partly out of view can still form a convex quad. An edge
                // counts as touched when Right equals the mask width or Left is at most 1, and
                // when Bottom equals the height or Top is at most 1.
                if (boolCloseMode)
                {
                    if (blobs[i].Rectangle.Right == CameraWidth && blobs[i].Rectangle.Bottom == CameraHeight)
                    {
                        edgePoints.Add(new AForge.IntPoint(CameraWidth - 1, CameraHeight - 1));
                    }
                    if (blobs[i].Rectangle.Left <= 1 && blobs[i].Rectangle.Bottom == CameraHeight)
                    {
                        edgePoints.Add(new AForge.IntPoint(1, CameraHeight - 1));
                    }

                    if (blobs[i].Rectangle.Right == CameraWidth && blobs[i].Rectangle.Top <= 1)
                    {
                        edgePoints.Add(new AForge.IntPoint(CameraWidth - 1, 1));
                    }
                    if (blobs[i].Rectangle.Left <= 1 && blobs[i].Rectangle.Top <= 1)
                    {
                        edgePoints.Add(new AForge.IntPoint(1, 1));
                    }
                }
                // IsConvexPolygon reports whether the outline is convex and returns the polygon's
                // corner points.
                if (shapeChecker.IsConvexPolygon(edgePoints, out corners))
                {
                    // Only shapes with exactly four corners are candidates.
                    if (corners.Count == 4)
                    {
                        bool subProceed = true;
                        // Keeps the quad only if the aim point maps to 0–100 in X and to a Y band
                        // shifted by the gunsight offset. The aim point is the mask centre plus
                        // the calibration share of its size times the orientation sign: a 320-wide
                        // mask, calibration X of 2 and an upside-down camera give 160 - 6.4 =
                        // 153.6.
                        if (boolMatchOnlyWherePointing)
                        {
                            //OK try and work out where we're pointing by measuring the angles between the points.
                            double ScreenCentreCameraX = (CameraWidth / 2) + ((dblCalibrateX / 100) * CameraWidth * intCameraIsUpsideDown);
                            double ScreenCentreCameraY = (CameraHeight / 2) + ((dblCalibrateY / 100) * CameraHeight * intCameraIsUpsideDown);
                            if (boolReduceWindow && GotNewLastReadings)
                            {
                                // Corners from a windowed mask are relative to the window, so its
                                // left and top are added to put them in whole-mask coordinates
                                // before mapping.
                                for (int c = 0; c < corners.Count; c++)
                                {
                                    corners[c] = new IntPoint(corners[c].X + LastLeftSideFound, corners[c].Y + LastTopSideFound);
                                }
                                double[] CentreXY = GetXYPercentagesMatrix(corners, ScreenCentreCameraX, ScreenCentreCameraY, CameraWidth, CameraHeight);
                                if (CentreXY[0] < 0) subProceed = false;
                                if (CentreXY[0] > 100) subProceed = false;
                                // The accepted Y band moves by plus the offset for an upright
                                // camera and by minus the offset for an upside-down one.
                                if (!boolCameraIsUpsideDown)
                                {
                                    if (CentreXY[1] < 0 + dblYOffsetGunsight) subProceed = false;
                                    if (CentreXY[1] > 100 + dblYOffsetGunsight) subProceed = false;
                                }
                                else
                                {
                                    if (CentreXY[1] < 0 - dblYOffsetGunsight) subProceed = false;
                                    if (CentreXY[1] > 100 - dblYOffsetGunsight) subProceed = false;

                                }
                            }
                            else
                            {
                                double[] CentreXY = GetXYPercentagesMatrix(corners, ScreenCentreCameraX, ScreenCentreCameraY, CameraWidth, CameraHeight);
                                if (CentreXY[0] < 0) subProceed = false;
                                if (CentreXY[0] > 100) subProceed = false;
                                if (!boolCameraIsUpsideDown)
                                {
                                    if (CentreXY[1] < 0 + dblYOffsetGunsight) subProceed = false;
                                    if (CentreXY[1] > 100 + dblYOffsetGunsight) subProceed = false;
                                }
                                else
                                {
                                    if (CentreXY[1] < 0 - dblYOffsetGunsight) subProceed = false;
                                    if (CentreXY[1] > 100 - dblYOffsetGunsight) subProceed = false;

                                }
                            }
                        }
                        if (subProceed)
                        {
                            // The score is the X span times the Y span of the corners, a
                            // bounding-box estimate: corners spanning 200 by 150 score 30000.
                            List<AForge.IntPoint> sortX = corners.OrderBy(o => o.X).ToList();
                            //Create Y intpoint list so we can get a distance across the screen
                            List<AForge.IntPoint> sortY = corners.OrderBy(o => o.Y).ToList();
                            //Get distance across the x and y access, change in x and change in y
                            double X = sortX[3].X - sortX[0].X;
                            double Y = sortY[3].Y - sortY[0].Y;
                            //Assume Area is equal to change in x multiplied by change in y
                            double Area = Math.Abs(X * Y);
                            if (Area > LargestArea)
                            {
                                LargestArea = Area;
                                LargestAreaBlobKey = i;
                            }
                        }
                    }
                }
            }

            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("FoundLargestBlob" + blobs.Length + "-" + (dtStart - DateTime.Now).Milliseconds);
            //Now we know the biggest blob, use that to determine the corners from and move the lightgun
            Boolean DidIAnalyse = false;
            // The winner's outline is fetched again because the candidate loop kept only its
            // index.
            if (blobs.Length > 0 && LargestAreaBlobKey > -1)
            {
                edgePoints = blobCounter.GetBlobsEdgePoints(blobs[LargestAreaBlobKey]);

                //define corner points by the polygon, 4 outer corners out of equal number of points
                //This algorithm can be defeated by an object being between the screen and taking corner matches out
                boolGotFullMatch = true;


                // Same corner padding as in the candidate loop, but here any padding also marks
                // the match as partial.
                if (boolCloseMode)
                {
                    if (blobs[LargestAreaBlobKey].Rectangle.Right == CameraWidth && blobs[LargestAreaBlobKey].Rectangle.Bottom == CameraHeight)
                    {
                        edgePoints.Add(new AForge.IntPoint(CameraWidth - 1, CameraHeight - 1));
                        boolGotFullMatch = false;
                    }
                    if (blobs[LargestAreaBlobKey].Rectangle.Left <= 1 && blobs[LargestAreaBlobKey].Rectangle.Bottom == CameraHeight)
                    {
                        edgePoints.Add(new AForge.IntPoint(1, CameraHeight - 1));
                        boolGotFullMatch = false;
                    }

                    if (blobs[LargestAreaBlobKey].Rectangle.Right == CameraWidth && blobs[LargestAreaBlobKey].Rectangle.Top <= 1)
                    {
                        edgePoints.Add(new AForge.IntPoint(CameraWidth - 1, 1));
                        boolGotFullMatch = false;
                    }
                    if (blobs[LargestAreaBlobKey].Rectangle.Left <= 1 && blobs[LargestAreaBlobKey].Rectangle.Top <= 1)
                    {
                        edgePoints.Add(new AForge.IntPoint(1, 1));
                        boolGotFullMatch = false;
                    }
                    // Only a full match records the blob size; partial matches later scale against
                    // it.
                    if (boolGotFullMatch)
                    {
                        // Get the full size match first time if possible
                        LastFullMatchWidth = blobs[LargestAreaBlobKey].Rectangle.Width;
                        LastFullMatchHeight = blobs[LargestAreaBlobKey].Rectangle.Height;
                    }
                }

                // Corners are recomputed from the padded outline, so they start without the window
                // offset the candidate loop may have added.
                shapeChecker.IsConvexPolygon(edgePoints, out corners);
                // Debug image in mask coordinates: outline pixels white, corners red.
                if (boolSaveEachFrameToFile)
                {
                    Bitmap objBitmap = new Bitmap(CameraWidth, CameraHeight, PixelFormat.Format24bppRgb);
                    foreach (IntPoint p in edgePoints)
                    {
                        objBitmap.SetPixel(p.X, p.Y, System.Drawing.Color.FromArgb(255, 255, 255));
                    }
                    foreach (IntPoint p in corners)
                    {
                        objBitmap.SetPixel(p.X, p.Y, System.Drawing.Color.FromArgb(255, 0, 0));
                    }
                    objBitmap.Save("edges.bmp");
                }
                // Aim point in mask pixels, computed as in the candidate loop.
                double ScreenCentreCameraX = (CameraWidth / 2) + ((dblCalibrateX / 100) * CameraWidth * intCameraIsUpsideDown);
                double ScreenCentreCameraY = (CameraHeight / 2) + ((dblCalibrateY / 100) * CameraHeight * intCameraIsUpsideDown);
                if (boolReduceWindow && GotNewLastReadings)
                {
                    for (int c = 0; c < corners.Count; c++)
                    {
                        corners[c] = new IntPoint(corners[c].X + LastLeftSideFound, corners[c].Y + LastTopSideFound);
                    }
                }
                // Moves the corners to frame pixels and recomputes the aim point at that scale: a
                // 320-wide mask, calibration X of 2 and sign -1 give 320 - 12.8 = 307.2.
                if (boolAnalyseCorners)
                {
                    for (int c = 0; c < corners.Count; c++)
                    {
                        corners[c] = new IntPoint(corners[c].X * 2, corners[c].Y * 2);
                    }
                    ScreenCentreCameraX = CameraWidth + ((dblCalibrateX / 100) * (CameraWidth*2) * intCameraIsUpsideDown);
                    ScreenCentreCameraY = CameraHeight + (((dblCalibrateY / 100) * (CameraHeight*2)) * intCameraIsUpsideDown);
                    AForge.IntPoint TlTop = new AForge.IntPoint(corners[0].X, corners[0].Y);
                    AForge.IntPoint TrTop = new AForge.IntPoint(corners[0].X, corners[0].Y);
                    AForge.IntPoint BlBot = new AForge.IntPoint(corners[0].X, corners[0].Y);
                    AForge.IntPoint BrBot = new AForge.IntPoint(corners[0].X, corners[0].Y);
                    //Get the Y Max and Min value
                    List<AForge.IntPoint> sortX = corners.OrderBy(o => o.X).ToList();

                    // The two leftmost corners are split by Y into top-left and bottom-left and
                    // the two rightmost into top-right and bottom-right, then the list is
                    // rewritten as TL, TR, BR, BL.
                    if (sortX[0].Y < sortX[1].Y)
                    {
                        TlTop.X = sortX[0].X;
                        TlTop.Y = sortX[0].Y;
                        BlBot.X = sortX[1].X;
                        BlBot.Y = sortX[1].Y;
                    }
                    else
                    {
                        TlTop.X = sortX[1].X;
                        TlTop.Y = sortX[1].Y;
                        BlBot.X = sortX[0].X;
                        BlBot.Y = sortX[0].Y;
                    }
                    if (sortX[2].Y < sortX[3].Y)
                    {
                        TrTop.X = sortX[2].X;
                        TrTop.Y = sortX[2].Y;
                        BrBot.X = sortX[3].X;
                        BrBot.Y = sortX[3].Y;
                    }
                    else
                    {
                        TrTop.X = sortX[3].X;
                        TrTop.Y = sortX[3].Y;
                        BrBot.X = sortX[2].X;
                        BrBot.Y = sortX[2].Y;
                    }


                    corners[0] = TlTop;
                    corners[1] = TrTop;
                    corners[2] = BrBot;
                    corners[3] = BlBot;

                    bool[,] CornerValues = new bool[2,2];
                    
                    // Doubling maps each mask pixel to the top-left pixel of its 2x2 block, so
                    // each corner is tested against its 2x2 neighbourhood in the frame and moved
                    // by at most one pixel toward matching pixels. Top-left: if its own pixel
                    // fails and right and below do not both match, it moves right or down to the
                    // one matching neighbour, or diagonally if neither matches.
                    CornerValues[0,0] = CheckAPixel(corners[0].X, corners[0].Y);
                    CornerValues[1,0] = CheckAPixel(corners[0].X+1, corners[0].Y);
                    CornerValues[0,1] = CheckAPixel(corners[0].X, corners[0].Y+1);
                    CornerValues[1,1] = CheckAPixel(corners[0].X+1, corners[0].Y+1);
                    if (!CornerValues[0,0])
                    {
                        if (CornerValues[1,0] && CornerValues[0,1])
                        {
                            //Nothing to do
                        }
                        else
                        {
                            if (CornerValues[1,0] || CornerValues[0,1])
                            {
                                if (CornerValues[1,0])corners[0] = new IntPoint(corners[0].X+1,corners[0].Y);
                                if (CornerValues[0,1])corners[0] = new IntPoint(corners[0].X,corners[0].Y+1);
                            }
                            else
                            {
                                corners[0] = new IntPoint(corners[0].X + 1, corners[0].Y + 1);
                            }
                        }
                    }
                    
                    // Top-right: a matching right neighbour always moves it right. Otherwise it
                    // moves right when its own and the lower-right pixel both match, diagonally
                    // when only the lower-right matches, down when neither matches, and stays when
                    // only its own matches.
                    CornerValues[0, 0] = CheckAPixel(corners[1].X, corners[1].Y);
                    CornerValues[1, 0] = CheckAPixel(corners[1].X + 1, corners[1].Y);
                    CornerValues[0, 1] = CheckAPixel(corners[1].X, corners[1].Y + 1);
                    CornerValues[1, 1] = CheckAPixel(corners[1].X + 1, corners[1].Y + 1);
                    if (!CornerValues[1, 0])
                    {
                        if (CornerValues[0, 0] && CornerValues[1, 1])
                        {
                            corners[1] = new IntPoint(corners[1].X + 1, corners[1].Y);
                        }
                        else
                        {
                            if (CornerValues[0, 0] || CornerValues[1, 1])
                            {
                                if (CornerValues[1, 1]) corners[1] = new IntPoint(corners[1].X + 1, corners[1].Y + 1);
                            }
                            else
                            {
                                corners[1] = new IntPoint(corners[1].X , corners[1].Y+ 1);
                            }
                        }

                    }
                    else
                    {
                        corners[1] = new IntPoint(corners[1].X + 1, corners[1].Y);
                    }
                    
                    // Bottom-right: moves diagonally when the lower-right pixel matches or when
                    // the right and lower pixels both match; otherwise it moves to whichever of
                    // those two matches, or stays if neither does.
                    CornerValues[0, 0] = CheckAPixel(corners[2].X, corners[2].Y);
                    CornerValues[1, 0] = CheckAPixel(corners[2].X + 1, corners[2].Y);
                    CornerValues[0, 1] = CheckAPixel(corners[2].X, corners[2].Y + 1);
                    CornerValues[1, 1] = CheckAPixel(corners[2].X + 1, corners[2].Y + 1);
                    if (!CornerValues[1, 1])
                    {
                        if (CornerValues[1, 0] && CornerValues[0, 1])
                        {
                            corners[2] = new IntPoint(corners[2].X + 1, corners[2].Y+1);
                        }
                        else
                        {
                            if (CornerValues[1, 0] || CornerValues[0, 1])
                            {
                                if (CornerValues[1, 0]) corners[2] = new IntPoint(corners[2].X + 1, corners[2].Y);
                                if (CornerValues[0, 1]) corners[2] = new IntPoint(corners[2].X , corners[2].Y + 1);
                            }
                        }
                    }
                    else
                    {
                        corners[2] = new IntPoint(corners[2].X + 1, corners[2].Y+1);
                    }

                    // Bottom-left: moves down when the lower pixel matches or when its own and the
                    // lower-right both match; diagonally when only the lower-right matches; right
                    // when none of the three match; stays when only its own matches.
                    CornerValues[0, 0] = CheckAPixel(corners[3].X, corners[3].Y);
                    CornerValues[1, 0] = CheckAPixel(corners[3].X + 1, corners[3].Y);
                    CornerValues[0, 1] = CheckAPixel(corners[3].X, corners[3].Y + 1);
                    CornerValues[1, 1] = CheckAPixel(corners[3].X + 1, corners[3].Y + 1);
                    if (!CornerValues[0, 1])
                    {
                        if (CornerValues[0, 0] && CornerValues[1, 1])
                        {
                            corners[3] = new IntPoint(corners[3].X, corners[3].Y + 1);
                        }
                        else
                        {
                            if (CornerValues[0, 0] || CornerValues[1, 1])
                            {
                                if (CornerValues[0, 0]) corners[3] = new IntPoint(corners[3].X, corners[3].Y);
                                if (CornerValues[1, 1]) corners[3] = new IntPoint(corners[3].X + 1, corners[3].Y + 1);
                            }
                            else
                            {
                                corners[3] = new IntPoint(corners[3].X + 1, corners[3].Y);
                            }
                        }
                    }
                    else
                    {
                        corners[3] = new IntPoint(corners[3].X , corners[3].Y+1);
                    }

                }

                // CentreXY holds the aim point as X,Y screen percentages returned by
                // GetXYPercentagesMatrix.
                double[] CentreXY = null;
                double NewCentreX = 0;
                double NewCentreY = 0;
                // Partial match: the percentage is measured across the visible part only, so it is
                // rescaled against the size of the last full match.
                if (!boolGotFullMatch)
                {
                    CentreXY = GetXYPercentagesMatrix(corners, ScreenCentreCameraX, ScreenCentreCameraY, CameraWidth, CameraHeight);
                    NewCentreX = CentreXY[0];
                    NewCentreY = CentreXY[1];
                    if (boolCloseMode)
                    {
                        // Touching right and bottom, the visible part is the screen's left and
                        // top, so X is the percentage of the blob width over the full width: 50%
                        // of a 120-wide blob against a 200-wide full match gives 60 / 200 = 30%.
                        if (blobs[LargestAreaBlobKey].Rectangle.Right == CameraWidth && blobs[LargestAreaBlobKey].Rectangle.Bottom == CameraHeight)
                        {
                            NewCentreX = ((NewCentreX / 100) * blobs[LargestAreaBlobKey].Rectangle.Width) / LastFullMatchWidth * 100;
                            NewCentreY = ((NewCentreY / 100) * blobs[LargestAreaBlobKey].Rectangle.Height) / LastFullMatchHeight * 100;
                        }
                        // Touching left and bottom, the hidden width (full minus blob) is added
                        // before dividing: 50% of 120 plus 80, over 200, gives 70%.
                        if (blobs[LargestAreaBlobKey].Rectangle.Left <= 1 && blobs[LargestAreaBlobKey].Rectangle.Bottom == CameraHeight)
                        {
                            NewCentreX = (((NewCentreX / 100) * blobs[LargestAreaBlobKey].Rectangle.Width) + (LastFullMatchWidth - blobs[LargestAreaBlobKey].Rectangle.Width)) / LastFullMatchWidth * 100;
                            NewCentreY = ((NewCentreY / 100) * blobs[LargestAreaBlobKey].Rectangle.Height) / LastFullMatchHeight * 100;
                        }

                        // Touching right and top: X as in the first case, while Y adds the hidden
                        // height.
                        if (blobs[LargestAreaBlobKey].Rectangle.Right == CameraWidth && blobs[LargestAreaBlobKey].Rectangle.Top <= 1)
                        {
                            NewCentreX = ((NewCentreX / 100) * blobs[LargestAreaBlobKey].Rectangle.Width) / LastFullMatchWidth * 100;
                            NewCentreY = (((NewCentreY / 100) * blobs[LargestAreaBlobKey].Rectangle.Height) + (LastFullMatchHeight - blobs[LargestAreaBlobKey].Rectangle.Height)) / LastFullMatchHeight * 100;
                        }
                        // Touching left and top: both axes add their hidden part.
                        if (blobs[LargestAreaBlobKey].Rectangle.Left <= 1 && blobs[LargestAreaBlobKey].Rectangle.Top <= 1)
                        {
                            NewCentreX = (((NewCentreX / 100) * blobs[LargestAreaBlobKey].Rectangle.Width) + (LastFullMatchWidth - blobs[LargestAreaBlobKey].Rectangle.Width)) / LastFullMatchWidth * 100;
                            NewCentreY = (((NewCentreY / 100) * blobs[LargestAreaBlobKey].Rectangle.Height) + (LastFullMatchHeight - blobs[LargestAreaBlobKey].Rectangle.Height)) / LastFullMatchHeight * 100;
                        }


                    }
                }
                else
                {
                    //Get Corners vs Calibration
                    CentreXY = GetXYPercentagesMatrix(corners, ScreenCentreCameraX, ScreenCentreCameraY, CameraWidth, CameraHeight);
                    NewCentreX = CentreXY[0];
                    NewCentreY = CentreXY[1];
                    //Figure out adjustment to new calibration
                    double[] CentreofBulletHitImageXY;


                    // Full match: besides the position, it works out a new calibration from where
                    // the gunsight-shifted screen centre lands in camera pixels, held until the
                    // gun's 201 byte asks for it.
                    if (!boolCameraIsUpsideDown)
                    {
                        //Adjust for Gunsight Y
                        CentreofBulletHitImageXY = WorkOutCentreOfQuad(corners, 0.0, 0.0 + dblYOffsetGunsight, CameraWidth, CameraHeight);
                        // When corners are in frame pixels it runs again at double size and
                        // replaces the half-size result.
                        if (boolAnalyseCorners) CentreofBulletHitImageXY = WorkOutCentreOfQuad(corners, 0.0, 0.0 + dblYOffsetGunsight, CameraWidth*2, CameraHeight*2);
                    }
                    else
                    {
                        //Adjust for Gunsight Y
                        CentreofBulletHitImageXY = WorkOutCentreOfQuad(corners, 0.0, -dblYOffsetGunsight, CameraWidth, CameraHeight);
                        if (boolAnalyseCorners) CentreofBulletHitImageXY = WorkOutCentreOfQuad(corners, 0.0, -dblYOffsetGunsight, CameraWidth*2, CameraHeight*2);
                    }
                    // The new calibration is the signed distance of that point from the camera
                    // centre as a percentage of the frame: with a 320-wide mask and the point at
                    // 176, -(160 - 176) / 320 × 100 = 5.
                    if (!boolAnalyseCorners)
                    {
                        NewCalibrationX = -1 * (((CameraWidth / 2) - CentreofBulletHitImageXY[0]) / CameraWidth) * 100;
                        NewCalibrationY = -1 * (((CameraHeight / 2) - CentreofBulletHitImageXY[1]) / CameraHeight) * 100;
                    }
                    else
                    {
                        // Frame-pixel version: a point at 352 with a 320-wide mask gives -(320 -
                        // 352) / 640 × 100 = 5.
                        NewCalibrationX = -1 * ((CameraWidth - CentreofBulletHitImageXY[0]) / (CameraWidth*2)) * 100;
                        NewCalibrationY = -1 * ((CameraHeight - CentreofBulletHitImageXY[1]) / (CameraHeight*2)) * 100;
                    }
                }

                // An upside-down camera mirrors both axes around 50, so 30 becomes 70.
                if (boolCameraIsUpsideDown)
                {
                    //This is the opposite to the above
                    NewCentreX = 50 - NewCentreX + 50;
                    NewCentreY = 50 - NewCentreY + 50;
                }
                // A move is sent unless the anti-jitter test below clears this.
                boolMatchQuadrilateralToCamera = true;
                // Only a full match updates the search window; after a partial match DidIAnalyse
                // stays false and the next frame searches the whole mask.
                if (boolReduceWindow && boolGotFullMatch)
                {
                    // Starting the minimum search at the mask size lets any corner replace it.
                    LastLeftSideFound = CameraWidth;
                    LastTopSideFound = CameraHeight;
                    int RightMost = 0;
                    int BottomMost = 0;
                    // Corners are halved back to mask coordinates because the window is stored at
                    // mask scale.
                    if (boolAnalyseCorners)
                    {
                        for (int c = 0; c < corners.Count; c++)
                        {
                            corners[c] = new IntPoint(corners[c].X / 2, corners[c].Y / 2);
                        }
                    }

                    for (int c = 0; c < corners.Count; c++)
                    {
                        if (corners[c].X < LastLeftSideFound) LastLeftSideFound = corners[c].X;
                        if (corners[c].Y < LastTopSideFound) LastTopSideFound = corners[c].Y;
                        if (corners[c].X > RightMost) RightMost = corners[c].X;
                        if (corners[c].Y > BottomMost) BottomMost = corners[c].Y;
                    }
                    if (intConsoleOutputVerbose0to2 > 2) System.Console.WriteLine("OriginalLastX:"+LastLeftSideFound);
                    // The bounding box is widened by 15% per side: left 100, right 300, top 50,
                    // bottom 200 give width 200 and height 150, then left 70, top 50 - 22 = 28,
                    // width 260, height 195. Convert.ToInt16 rounds 22.5 to the even 22.
                    LastWidthFound = RightMost - LastLeftSideFound;
                    LastHeightFound = BottomMost - LastTopSideFound;
                    LastLeftSideFound = LastLeftSideFound - System.Convert.ToInt16(LastWidthFound * 0.15);
                    LastTopSideFound = LastTopSideFound - System.Convert.ToInt16(LastHeightFound * 0.15);
                    LastWidthFound = System.Convert.ToInt16(LastWidthFound * 1.3);
                    LastHeightFound = System.Convert.ToInt16(LastHeightFound * 1.3);
                    // Clamping at 0 moves the box but keeps its widened size, so the right or
                    // bottom test below can then reject it.
                    if (LastLeftSideFound < 0) LastLeftSideFound = 0;
                    if (LastTopSideFound < 0) LastTopSideFound = 0;

                    // The window is used next frame only if it fits inside the mask and is at
                    // least one eighth of its width and height.
                    DidIAnalyse = true;
                    if (intConsoleOutputVerbose0to2 > 3) System.Console.WriteLine("boolDidIGetAReading1:" + DidIAnalyse);
                    if (LastWidthFound + LastLeftSideFound > CameraWidth) DidIAnalyse = false;
                    if (LastHeightFound + LastTopSideFound > CameraHeight) DidIAnalyse = false;
                    if (LastWidthFound < CameraWidth / 8) DidIAnalyse = false;
                    if (LastHeightFound < CameraHeight / 8) DidIAnalyse = false;
                    if (intConsoleOutputVerbose0to2 > 3) System.Console.WriteLine("LastX:" + LastLeftSideFound);
                    if (intConsoleOutputVerbose0to2 > 3) System.Console.WriteLine("LastY:" + LastTopSideFound);
                    if (intConsoleOutputVerbose0to2 > 3) System.Console.WriteLine("LastWidth:" + LastWidthFound);
                    if (intConsoleOutputVerbose0to2 > 3) System.Console.WriteLine("LastHeight:" + LastHeightFound);
                    if (intConsoleOutputVerbose0to2 > 3) System.Console.WriteLine("boolDidIGetAReading2:" + DidIAnalyse);
                }
                // With five stored positions a move is sent only if the new X or Y differs from a
                // stored value by more than the threshold: stored X values from 40.1 to 40.3, a
                // new 40.2, threshold 0.5 and similarly close Y values send nothing.
                if (boolEnableAntiJitter && Last5X.Count > 4)
                {
                    boolMatchQuadrilateralToCamera = false;
                    foreach (double coord in Last5X)
                    {
                        double Diff = coord - NewCentreX;
                        if (Math.Abs(Diff) > dblAntiJitterPercentage) boolMatchQuadrilateralToCamera = true;
                    }
                    foreach (double coord in Last5Y)
                    {
                        double Diff = coord - NewCentreY;
                        if (Math.Abs(Diff) > dblAntiJitterPercentage) boolMatchQuadrilateralToCamera = true;
                    }
                }
                if (boolMatchQuadrilateralToCamera)
                {
                    MoveMouse(NewCentreX, NewCentreY, false, false);
                    // Only sent positions are queued, so later comparisons are against what the
                    // gun last received.
                    if (boolEnableAntiJitter)
                    {
                        Last5X.Enqueue(NewCentreX);
                        Last5Y.Enqueue(NewCentreY);
                        if (Last5X.Count > 5)
                        {
                            Last5X.Dequeue();
                            Last5Y.Dequeue();
                        }
                    }
                }
            }
            if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("ProcessedLargestBlob-" + (dtStart - DateTime.Now).Milliseconds);
            if (!boolUInput)
            {
                // With a secondary port, a frame that sent no position still calls MoveMouse in
                // buttons-only mode, so each processed frame forwards fresh button states.
                if (strSerialPortSecondary != "" && !boolMatchQuadrilateralToCamera)
                {
                    MoveMouse(0, 0, false, true);
                }
            }
            if (intConsoleOutputVerbose0to2 > 0) Console.WriteLine("Time taken to process image -" + (dtStart - DateTime.Now).Milliseconds);
            if (boolSaveEachFrameToFile)
            {
                // Algorithms 2, 4 and 5 would save the colour frame; algorithm 1 saves the mask.
                if (intAlgorithm != 2 && intAlgorithm != 4 && intAlgorithm != 5)
                {
                    greyBM.Save("processed.bmp");
                }
                else
                {
                    bm.Save("processed.bmp");
                }
            }

            //If something didnt get detected, go back to full frame to get the border
            if (DidIAnalyse)
            {
                // A usable window clears the miss counter and any pending skips.
                NoBorderDetectedCount = 0;
                SkipNextFrame = 0;
                GotNewLastReadings = true;
                if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("GotNewLastReadings");
            }
            else
            {
                GotNewLastReadings = false;
                NoBorderDetectedCount++;
                // After more than 500 misses in a row every further miss schedules 10 unprocessed
                // frames; the counter is held at 501 so this keeps happening until a full match
                // resets it.
                if (NoBorderDetectedCount > 500)
                {
                    NoBorderDetectedCount = 501;
                    //415,320 = 31fps
                    //1280x720=11fps
                    //IDK why but it speeds things up a lot
                    if (intConsoleOutputVerbose0to2 > 1) Console.WriteLine("100 non detections in a row");
                    SkipNextFrame = 10;
                }
            }
            // The mask bitmap is created per frame and disposed here; an exception earlier in this
            // method skips this call.
            greyBM.Dispose();
        }
        /// <summary>
        /// Tests one frame pixel with the same rule as the mask filters: at least one channel above
        /// its threshold and squared RGB distance to the target within FilterRadiusSquared, with
        /// bytes stored blue, green, red. For target 255,0,0 and radius 100, pixel 200,40,30 gives
        /// 55² + 40² + 30² = 5525 ≤ 10000, a match. No bounds are checked, so callers must pass
        /// coordinates inside the frame.
        /// </summary>
        private unsafe static bool CheckAPixel(int PixelX, int PixelY)
        {
            byte* ptr = (byte*)bmData.Scan0;
            int PixelSize = 3;
            int convStride = bmData.Stride;
            byte* currentLinePointer = ptr + PixelY * convStride;
            byte* pixel = currentLinePointer + PixelX * PixelSize;
            int colorsRR = ColourSearchRed - pixel[2];
            int colorsGG = ColourSearchGreen - pixel[1];
            int colorsBB = ColourSearchBlue - pixel[0];
            if ((pixel[0] > intMinBrightnessB || pixel[1] > intMinBrightnessG || pixel[2] > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
            {
                //Pixel is within closest colour match
                return true;
            }
            return false; //Not found
        }
        /// <summary>
        /// Multiplies by 180/π, so π radians gives 180 degrees.
        /// </summary>
        private static double RadianToDegree(double Rad)
        {
            return Rad * (180.0 / Math.PI);
        }
        private static double DegreeToRadian(double Deg)
        {
            return (Deg / (180.0 / Math.PI));
        }
        /// <summary>
        /// Builds the half-size mask from the whole frame: each mask pixel looks at the 2x2 block
        /// at twice its coordinates and becomes 255 if any of the four passes the colour test, 0
        /// otherwise. Tests stop at the first match, in the order top-left, top-right, bottom-left,
        /// bottom-right, and the frame must be at least twice the mask size on each axis.
        /// </summary>
        private unsafe static void FilterImage1(ref BitmapData bitmapData, ref BitmapData greyBMdata)
        {
            int PixelSize = 3;
            byte* ptr = (byte*)bitmapData.Scan0;
            byte* grayPtr = (byte*)greyBMdata.Scan0;

            int stride = bitmapData.Stride;
            int grayStride = greyBMdata.Stride;
            for (int line = 0; line < greyBMdata.Height; line++)
            {
                // Frame rows 2y and 2y+1 feed mask row y; both strides include any row padding.
                byte* currentLinePointer = ptr + (line * 2 * stride);
                byte* currentLinePointer2 = ptr + ((line * 2 + 1) * stride);
                byte* grayCurrentLinePointer = grayPtr + line * grayStride;

                for (int col = 0; col < greyBMdata.Width; col++)
                {
                    // Byte offset of frame pixel 2x in a 24-bit row, with green and red following
                    // blue.
                    int index = col * 2 * PixelSize;
                    int indexGreen = index + 1;
                    int indexRed = index + 2;
                    byte Red = currentLinePointer[indexRed];
                    byte Green = currentLinePointer[indexGreen];
                    byte Blue = currentLinePointer[index];
                    int colorsRR = ColourSearchRed - Red;
                    int colorsGG = ColourSearchGreen - Green;
                    int colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    index = (col * 2 + 1) * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer[indexRed];
                    Green = currentLinePointer[indexGreen];
                    Blue = currentLinePointer[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    index = col * 2 * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer2[indexRed];
                    Green = currentLinePointer2[indexGreen];
                    Blue = currentLinePointer2[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    index = (col * 2 + 1) * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer2[indexRed];
                    Green = currentLinePointer2[indexGreen];
                    Blue = currentLinePointer2[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    //Reset if not found
                    grayCurrentLinePointer[col] = 0;
                } //x
            }

        }
        /// <summary>
        /// Same mask rule as FilterImage1, but reading from the rectangle bmArea inside the frame,
        /// so the mask can cover only the last window. Mask pixel x,y reads frame pixels at
        /// bmArea.Left + 2x and bmArea.Top + 2y together with their right and lower neighbours.
        /// </summary>
        private unsafe static void FilterImage2(ref BitmapData bitmapData, ref BitmapData greyBMdata, Rectangle bmArea)
        {
            int PixelSize = 3;
            byte* ptr = (byte*)bitmapData.Scan0;
            byte* grayPtr = (byte*)greyBMdata.Scan0;

            int stride = bitmapData.Stride;
            int grayStride = greyBMdata.Stride;
            for (int line = 0; line < greyBMdata.Height; line++)
            {
                // Row pointers start at the area's top-left corner: area left 140, top 56 and a
                // stride of 1920 put mask row 0 at byte 56 × 1920 + 140 × 3 = 107940.
                byte* currentLinePointer = ptr + (line * 2 * stride) + (bmArea.Left * PixelSize) + (bmArea.Top * stride);
                byte* currentLinePointer2 = ptr + ((line * 2 + 1) * stride + (bmArea.Left * PixelSize) + (bmArea.Top * stride));
                byte* grayCurrentLinePointer = grayPtr + line * grayStride;
                int index = 0;
                int indexGreen;
                int indexRed;
                byte Red;
                byte Green;
                byte Blue;
                int colorsRR;
                int colorsGG;
                int colorsBB;
                // Loop bounds come from the mask, which ProcessImage sizes to half the area, so
                // the reads stay inside the area.
                for (int col = 0; col < greyBMdata.Width; col++)
                {
                    index = col * 2 * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer[indexRed];
                    Green = currentLinePointer[indexGreen];
                    Blue = currentLinePointer[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    index = (col * 2 + 1) * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer[indexRed];
                    Green = currentLinePointer[indexGreen];
                    Blue = currentLinePointer[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    index = col * 2 * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer2[indexRed];
                    Green = currentLinePointer2[indexGreen];
                    Blue = currentLinePointer2[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    index = (col * 2 + 1) * PixelSize;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    Red = currentLinePointer2[indexRed];
                    Green = currentLinePointer2[indexGreen];
                    Blue = currentLinePointer2[index];
                    colorsRR = ColourSearchRed - Red;
                    colorsGG = ColourSearchGreen - Green;
                    colorsBB = ColourSearchBlue - Blue;
                    if ((Blue > intMinBrightnessB || Green > intMinBrightnessG || Red > intMinBrightnessR) &&
                    (colorsRR * colorsRR + colorsGG * colorsGG + colorsBB * colorsBB) <= FilterRadiusSquared)
                    {
                        //Pixel is within closest colour match
                        grayCurrentLinePointer[col] = 255;
                        continue;
                    }
                    //Reset if not found
                    grayCurrentLinePointer[col] = 0;
                } //x
            }
        }
        /// <summary>
        /// Runs the ordered corners, a pair of offsets and half the given size through
        /// QuadrilateralTransformation; ProcessImage treats the result as camera pixel coordinates
        /// when deriving a new calibration. Corners are sorted into TL, TR, BR, BL as in
        /// GetXYPercentagesMatrix, and the rotated orders follow GangstaActive from that method's
        /// last call, so it must run after it in the same frame.
        /// </summary>
        public static double[] WorkOutCentreOfQuad(List<IntPoint> corners, double OffsetX, double OffsetY, int CamWidth, int CamHeight)
        {
            AForge.IntPoint TlTop = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint TrTop = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint BlBot = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint BrBot = new AForge.IntPoint(corners[0].X, corners[0].Y);

            //Get the Y Max and Min value
            List<AForge.IntPoint> sortX = corners.OrderBy(o => o.X).ToList();
            if (sortX[0].Y < sortX[1].Y)
            {
                TlTop.X = sortX[0].X;
                TlTop.Y = sortX[0].Y;
                BlBot.X = sortX[1].X;
                BlBot.Y = sortX[1].Y;
            }
            else
            {
                TlTop.X = sortX[1].X;
                TlTop.Y = sortX[1].Y;
                BlBot.X = sortX[0].X;
                BlBot.Y = sortX[0].Y;
            }
            if (sortX[2].Y < sortX[3].Y)
            {
                TrTop.X = sortX[2].X;
                TrTop.Y = sortX[2].Y;
                BrBot.X = sortX[3].X;
                BrBot.Y = sortX[3].Y;
            }
            else
            {
                TrTop.X = sortX[3].X;
                TrTop.Y = sortX[3].Y;
                BrBot.X = sortX[2].X;
                BrBot.Y = sortX[2].Y;
            }
            List<AForge.IntPoint> newlst = new List<AForge.IntPoint>();

            // The normal order is used when the top edge is longer than the left edge or when no
            // rotation is active; otherwise the order starting at top-right (1) or bottom-left (2)
            // is used.
            if (DistanceBetweenTwoPoints(TlTop, TrTop) > DistanceBetweenTwoPoints(TlTop, BlBot) || GangstaActive == 0)
            {
                newlst.Add(TlTop);
                newlst.Add(TrTop);
                newlst.Add(BrBot);
                newlst.Add(BlBot);
            }
            else
            {
                if (GangstaActive == 1)
                {
                    newlst.Add(TrTop);
                    newlst.Add(BrBot);
                    newlst.Add(BlBot);
                    newlst.Add(TlTop);
                }
                else
                {
                    newlst.Add(BlBot);
                    newlst.Add(TlTop);
                    newlst.Add(TrTop);
                    newlst.Add(BrBot);
                }
            }


            // Half the given size is passed as the centre along with the full size; the
            // two-element result is read as X,Y.
            return QuadrilateralTransformation.TransformSinglePoint(newlst, OffsetX, OffsetY, CamWidth / 2, CamHeight / 2, CamWidth, CamHeight);
        }

        /// <summary>
        /// Returns where camera point CentreX,CentreY falls inside the detected screen as X,Y
        /// percentages, 0–100 meaning inside. When the left edge is at least as long as the top
        /// edge and GangstaSetting is 1, 2 or 3, a rotated corner order is used. Each call updates
        /// GangstaActive, the last normal reading and the previous-frame flag that setting 3 relies
        /// on.
        /// </summary>
        public static double[] GetXYPercentagesMatrix(List<IntPoint> corners, double CentreX, double CentreY,
                                                      int CamWidth, int CamHeight)
        {

            //We need an algorithm to get X,Y co-ordinates of the camera centre on screen as a percentage
            //OK so we know, the position of the 4 corners of the laser screen.
            //Each corner has a value of whereabouts it should render at a resolution of 1280x720.
            //So we can send this data to AForge and get back the camera detection as a percentage.
            AForge.IntPoint TlTop = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint TrTop = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint BlBot = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint BrBot = new AForge.IntPoint(corners[0].X, corners[0].Y);

            //Get the Y Max and Min value
            List<AForge.IntPoint> sortX = corners.OrderBy(o => o.X).ToList();
            // Sorting by X and then comparing Y within each pair labels the two leftmost corners
            // as the left side, the higher one first.
            if (sortX[0].Y < sortX[1].Y)
            {
                TlTop.X = sortX[0].X;
                TlTop.Y = sortX[0].Y;
                BlBot.X = sortX[1].X;
                BlBot.Y = sortX[1].Y;
            }
            else
            {
                TlTop.X = sortX[1].X;
                TlTop.Y = sortX[1].Y;
                BlBot.X = sortX[0].X;
                BlBot.Y = sortX[0].Y;
            }
            if (sortX[2].Y < sortX[3].Y)
            {
                TrTop.X = sortX[2].X;
                TrTop.Y = sortX[2].Y;
                BrBot.X = sortX[3].X;
                BrBot.Y = sortX[3].Y;
            }
            else
            {
                TrTop.X = sortX[3].X;
                TrTop.Y = sortX[3].Y;
                BrBot.X = sortX[2].X;
                BrBot.Y = sortX[2].Y;
            }
            List<AForge.IntPoint> newlst = new List<AForge.IntPoint>();
            double[] CentreXY = null;
            // Equal edge lengths also take the rotated path, since the test is strictly greater.
            if (DistanceBetweenTwoPoints(TlTop, TrTop) > DistanceBetweenTwoPoints(TlTop, BlBot) || strGangstaSetting == "0" || strGangstaSetting == "")
            {
                newlst.Add(TlTop);
                newlst.Add(TrTop);
                newlst.Add(BrBot);
                newlst.Add(BlBot);
                CentreXY = BackwardQuadrilateralTransformation.TransformSinglePoint(newlst, CentreX, CentreY, CamWidth, CamHeight);
                // Kept for setting 3, which picks the rotation that lands closest to this last
                // normal reading.
                LastGangstaX = CentreXY[0];
                LastGangstaY = CentreXY[1];
                boolPreviousFrameWasGangsta = false;
                GangstaActive = 0;
            }
            else
            {

                if (strGangstaSetting == "1")
                {
                    newlst.Add(TrTop); newlst.Add(BrBot); newlst.Add(BlBot); newlst.Add(TlTop); GangstaActive = 1;
                    CentreXY = BackwardQuadrilateralTransformation.TransformSinglePoint(newlst, CentreX, CentreY, CamWidth, CamHeight);
                }
                if (strGangstaSetting == "2")
                {
                    newlst.Add(BlBot); newlst.Add(TlTop); newlst.Add(TrTop); newlst.Add(BrBot); GangstaActive = 2;
                    CentreXY = BackwardQuadrilateralTransformation.TransformSinglePoint(newlst, CentreX, CentreY, CamWidth, CamHeight);
                }
                if (strGangstaSetting == "3")
                {
                    // The automatic choice runs only on the first rotated frame after a normal one
                    // and only if the last normal reading was strictly inside the screen; later
                    // rotated frames reuse boolAutoGangstaRight.
                    if (!boolPreviousFrameWasGangsta && LastGangstaX > 0 && LastGangstaX < 100 && LastGangstaY > 0 && LastGangstaY < 100)
                    {

                        newlst.Add(TrTop); newlst.Add(BrBot); newlst.Add(BlBot); newlst.Add(TlTop);
                        double[] CentreXY1 = BackwardQuadrilateralTransformation.TransformSinglePoint(newlst, CentreX, CentreY, CamWidth, CamHeight);
                        newlst.Clear();
                        newlst.Add(BlBot); newlst.Add(TlTop); newlst.Add(TrTop); newlst.Add(BrBot);
                        double[] CentreXY2 = BackwardQuadrilateralTransformation.TransformSinglePoint(newlst, CentreX, CentreY, CamWidth, CamHeight);
                        newlst.Clear();
                        // A decision is made only when rotation 1 lands inside the screen. X
                        // distances from the last reading are compared unless that X was between
                        // 48 and 52; then Y distances are compared, and if Y was also between 48
                        // and 52 the previous choice stays.
                        if (CentreXY1[0] > 0 && CentreXY1[0] < 100 && CentreXY1[1] > 0 && CentreXY1[1] < 100)
                        {
                            //OK so we got a match here, let's work out if 1 or 2 and if 2 set a flag so that we don't need to go in here next time
                            if (!(LastGangstaX > 48 && LastGangstaX < 52))
                            {
                                // Ties go to rotation 1; last X 20 with candidates 25 and 80 picks
                                // rotation 1.
                                if (Math.Abs(LastGangstaX - CentreXY1[0]) <= Math.Abs(LastGangstaX - CentreXY2[0]))
                                {
                                    boolAutoGangstaRight = true;
                                }
                                else
                                {
                                    boolAutoGangstaRight = false;
                                }
                            }
                            else
                            {
                                if (!(LastGangstaY > 48 && LastGangstaY < 52))
                                {
                                    if (Math.Abs(LastGangstaY - CentreXY1[1]) <= Math.Abs(LastGangstaY - CentreXY2[1]))
                                    {
                                        boolAutoGangstaRight = true;
                                    }
                                    else
                                    {
                                        boolAutoGangstaRight = false;
                                    }
                                }
                                else
                                {
                                    //Always use Left
                                }
                            }
                        }

                    }
                    // Rotation 1 starts at top-right and rotation 2 at bottom-left; GangstaActive
                    // records which one for MoveMouse and WorkOutCentreOfQuad.
                    if (boolAutoGangstaRight) { newlst.Add(TrTop); newlst.Add(BrBot); newlst.Add(BlBot); newlst.Add(TlTop); GangstaActive = 1; }
                    else { newlst.Add(BlBot); newlst.Add(TlTop); newlst.Add(TrTop); newlst.Add(BrBot); GangstaActive = 2; }



                    CentreXY = BackwardQuadrilateralTransformation.TransformSinglePoint(newlst, CentreX, CentreY, CamWidth, CamHeight);


                }
                // Set for every rotated frame, settings 1 and 2 included.
                boolPreviousFrameWasGangsta = true;
            }

            // Null when the quad took the rotated path with a GangstaSetting other than 1 to 3.
            return CentreXY;
        }

        /// <summary>
        /// Euclidean distance; points 0,0 and 3,4 give 5.
        /// </summary>
        public static double DistanceBetweenTwoPoints(AForge.IntPoint PointA, AForge.IntPoint PointB)
        {
            double TotalDistance = ((PointA.X - PointB.X) * (PointA.X - PointB.X)) + ((PointA.Y - PointB.Y) * (PointA.Y - PointB.Y));
            TotalDistance = Math.Sqrt(TotalDistance);
            return TotalDistance;
        }
        /// <summary>
        /// Scales X,Y percentages to 0–32767 and sends them to the gun as command 40, or resends
        /// the last position when ButtonsOnly is set. It then reads one status byte if any arrived,
        /// updating calibration mode and button states, and with a secondary port sends a 6-byte
        /// packet carrying 0–255 coordinates and both button bytes. With SDL on it updates the
        /// display and sets ExitApp at the bottom-right corner.
        /// </summary>
        private static void MoveMouse(double ShotRatioX, double ShotRatioY, bool ForceOffscreenReload, bool ButtonsOnly)
        {
            byte[] data = new byte[7];
            int X = 0;
            int Y = 0;
            int X2 = 0;
            int Y2 = 0;
            // Ratio first, then offset: 50 with ratio 1.1 and offset -5 becomes 55 - 5 = 50.
            if (!ButtonsOnly)
            {

                //Apply offsets/Ratios to enable more refined settings
                ShotRatioX *= dblXRatio;
                ShotRatioX += dblXOffset;

                ShotRatioY *= dblYRatio;
                ShotRatioY += dblYOffset;

                
                // The gunsight offset applies to Y in normal order; in rotated orders it moves X
                // instead, subtracted for rotation 1 and added for rotation 2.
                if (GangstaActive == 0) ShotRatioY -= dblYOffsetGunsight;
                else
                {
                    if (GangstaActive == 1) ShotRatioX -= dblYOffsetGunsight;
                        else ShotRatioX += dblYOffsetGunsight;
                }

                

                // Clamped to 0–100, which keeps the byte conversions below within range.
                if (ShotRatioX < 0) ShotRatioX = 0;
                if (ShotRatioX > 100) ShotRatioX = 100;
                if (ShotRatioY < 0) ShotRatioY = 0;
                if (ShotRatioY > 100) ShotRatioY = 100;

                // 50% maps to 16383.5, which Convert.ToInt32 rounds to the even 16384; the same
                // 50% on the 0–255 scale is 127.5, which rounds to 128.
                X = Convert.ToInt32((ShotRatioX / 100) * 32767);
                Y = Convert.ToInt32((ShotRatioY / 100) * 32767);
                X2 = Convert.ToInt32((ShotRatioX / 100) * 255);
                Y2 = Convert.ToInt32((ShotRatioY / 100) * 255);



                data[0] = 170;
                data[1] = 40;

                // High byte then low byte, so 16384 is sent as 64 and 0.
                data[2] = Convert.ToByte(X / 256);
                data[3] = Convert.ToByte(X % 256);
                
                data[4] = Convert.ToByte(Y / 256);
                data[5] = Convert.ToByte(Y % 256);
                data[6] = 187;
                // The serial write is skipped when boolUInput is set, but the position is still
                // recorded below.
                if (!boolUInput)
                {
                    Serial_tty.Write(data, 0, 7);
                }
                // Stored so a later buttons-only call can repeat this position.
                LastMouseX = X;
                LastMouseY = Y;
            }
            else//Bad, but takes small amounts of time
            {
                // Repeats the last sent position; X2 and Y2 stay 0 on this path, so the secondary
                // packet below carries 0,0 unless calibration mode replaces them.
                data[0] = 170;
                data[1] = 40;

                data[2] = Convert.ToByte(LastMouseX / 256);
                data[3] = Convert.ToByte(LastMouseX % 256);

                data[4] = Convert.ToByte(LastMouseY / 256);
                data[5] = Convert.ToByte(LastMouseY % 256);
                data[6] = 187;
                Serial_tty.Write(data, 0, 7);
            }

            // Only the first waiting byte is read as a status code; everything after it, apart
            // from a button message's three bytes, is discarded.
            if (Serial_tty.BytesToRead > 0) //for calibration as well
            {
                int status = Serial_tty.ReadByte();
                if (status == 200) //Entering calibration mode
                {
                    Console.WriteLine("Entered Calibration Mode");
                    boolInCalibrationMode = true;
                }
                if (status == 201) //Saving a new calibration co-ordinates
                {
                    Console.WriteLine("Calibration Set");
                    boolPerformCalibration = true;
                }
                // Byte 201 both flags a calibration save and leaves calibration mode.
                if (status == 201 || status == 202) //Leaving calibration mode
                {
                    Console.WriteLine("Exit Calibration");
                    boolInCalibrationMode = false;
                }
                if (status == 254) //Buttons received
                {
                    // A button message is used only if its three bytes are already buffered;
                    // otherwise the drain below discards them and the old states are kept.
                    if (Serial_tty.BytesToRead > 2)
                    {
                        ButtonState1 = Serial_tty.ReadByte();
                        ButtonState2 = Serial_tty.ReadByte();
                        Serial_tty.ReadByte(); //Last byte B1010111 so ditch it
                    }
                }
                while (Serial_tty.BytesToRead > 0)
                {
                    Serial_tty.ReadByte();
                }
            }
            if (!boolUInput)
            {
                if (strSerialPortSecondary != "") //For ButtonState1, Bit 16 = 1 = Start+Select.
                {
                    // The range of the values is between 0 and 255 for 8 bits
                    byte[] SecondaryData = new byte[6];
                    // Secondary packet: 222, X 0–255, Y 0–255, two button bytes, 223.
                    SecondaryData[0] = 222;
                    SecondaryData[1] = Convert.ToByte(X2);
                    SecondaryData[2] = Convert.ToByte(Y2);
                    SecondaryData[3] = Convert.ToByte(ButtonState1);
                    SecondaryData[4] = Convert.ToByte(ButtonState2);
                    SecondaryData[5] = 223;

                    // In calibration mode the secondary port is sent the centre, 128,128.
                    if (boolInCalibrationMode)
                    {
                        SecondaryData[1] = 128;
                        SecondaryData[2] = 128;
                    }

                    //Emulate off-screen reload on PS2 when holding DOWN + ButtonState1 on PS1
                    if ((((LastButtonState1 & (1 << 0)) != 0) && ((ButtonState1 & (1 << 0)) == 0) && ((ButtonState2 & (1 << 1)) != 0)))
                    {
                        // Releasing bit 0 of the first button byte while bit 1 of the second is
                        // held sends coordinates 0,0 in this packet.
                        SecondaryData[1] = 0;
                        SecondaryData[2] = 0;
                    }

                    Serial_tty_secondary.Write(SecondaryData, 0, 6);

                    // On a press of bit 0 the same packet is sent again after PS2FlashDelay
                    // milliseconds; that sleep holds up the frame loop.
                    if (((LastButtonState1 & (1 << 0)) == 0) && ((ButtonState1 & (1 << 0)) != 0))
                    {
                        //Send it again after the flash delay
                        if (PS2FlashDelay > -1)
                        {
                            if (PS2FlashDelay > 0) Thread.Sleep(PS2FlashDelay);
                            Serial_tty_secondary.Write(SecondaryData, 0, 6);
                        }
                    }
                    if (intConsoleOutputVerbose0to2 > 0) Console.WriteLine(X + " " + Y + " " + ButtonState1 + " " + ButtonState2);
                    // Any reply from the secondary device is discarded.
                    while (Serial_tty_secondary.BytesToRead > 0)
                    {
                        Serial_tty_secondary.ReadByte();
                    }
                    // The previous button bytes are updated only while a secondary port is
                    // configured, since only this block reads them.
                    LastButtonState1 = ButtonState1;
                    LastButtonState2 = ButtonState2;
                }
            }

            if (intConsoleOutputVerbose0to2 > 0) Console.WriteLine("X=" + X + ",Y=" + Y);
            if (boolEnableSDL)
            {
                if (!boolInCalibrationMode)
                {
                    SdlInterface.UpdatePlayer1(Convert.ToUInt16(X), Convert.ToUInt16(Y));
                }
                else
                {
                    // In calibration mode the display shows the centre, 16384 on both axes.
                    SdlInterface.UpdatePlayer1(16384, 16384);
                }
            
                SdlInterface.UpdateSDL();
                // Pointing past 30000 on both axes, about 92% of the range, ends the frame loop
                // through ExitApp.
                if (X > 30000 && Y > 30000)
                {
                    ExitApp = true;
                }
            }
        }
        /// <summary>
        /// Copies AForge points into System.Drawing points in the same order.
        /// </summary>
        private static System.Drawing.Point[] ToPointsArray(List<IntPoint> points)
        {
            System.Drawing.Point[] array = new System.Drawing.Point[points.Count];

            for (int i = 0, n = points.Count; i < n; i++)
            {
                array[i] = new System.Drawing.Point(points[i].X, points[i].Y);
            }

            return array;
        }
        /// <summary>
        /// Command 161 with argument 0, followed by a 100 ms pause before any further command.
        /// </summary>
        private static void SwitchOffRecoil()
        {
            byte[] data = new byte[7];
            data[0] = 170;
            data[1] = 161;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 0;
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
        }
        /// <summary>
        /// Sends the recoil setup as seven commands, each followed by a 100 ms pause: auto-recoil
        /// timing (162), enable (161), strength (167), trigger mode (163), recoil inputs (164),
        /// solenoid assignments (165) and fixed solenoid strengths (171).
        /// </summary>
        private static void AssignRecoil()
        {
            byte[] data = new byte[7];
            data[0] = 170;
            data[1] = 162;
            // The clamp to 0-200 keeps these from overflowing a byte.
            data[2] = Convert.ToByte(AutoRecoilStrength);
            data[3] = Convert.ToByte(AutoRecoilStartDelay);
            // Byte 4 repeats AutoRecoilStrength.
            data[4] = Convert.ToByte(AutoRecoilStrength);
            data[5] = Convert.ToByte(AutoRecoilDelayBetweenPulses);
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
            //EnableRecoil and LinkToFeedback
            data[1] = 161;
            // Always 1 here, because SetupLightgunSettings calls this method only when both flags
            // are set.
            data[2] = Convert.ToByte((EnableRecoil && IAgreeRecoilTerms) ? 1 : 0);
            data[3] = 0;
            data[4] = 0;
            data[5] = 0;
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
            //Recoil power
            data[1] = 167;
            data[2] = Convert.ToByte(RecoilStrength);
            data[3] = 0;
            data[4] = 0;
            data[5] = 0;
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
            //Trigger Recoil or Normal or Repeat
            data[1] = 163;
            data[2] = Convert.ToByte(TriggerRecoilNormalOrRepeat ? 1 : 0);
            data[3] = 0;
            data[4] = 0;
            data[5] = 0;
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
            //Recoil Inputs
            data[1] = 164;
            data[2] = Convert.ToByte(RecoilTrigger ? 1 : 0);
            data[3] = Convert.ToByte(RecoilTriggerOffscreen ? 1 : 0);
            data[4] = Convert.ToByte(RecoilPumpActionOnEvent ? 1 : 0);
            data[5] = Convert.ToByte(RecoilPumpActionOffEvent ? 1 : 0);
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
            //Solenoid Assignments
            data[1] = 165;
            // Byte order is front-left, back-left, front-right, back-right, which differs from the
            // order the fields are declared in.
            data[2] = Convert.ToByte(RecoilFrontLeft ? 1 : 0);
            data[3] = Convert.ToByte(RecoilBackLeft ? 1 : 0);
            data[4] = Convert.ToByte(RecoilFrontRight ? 1 : 0);
            data[5] = Convert.ToByte(RecoilBackRight ? 1 : 0);
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);

            //Solenoids strengths
            data[1] = 171;
            // Three fixed values of 4 and a 0, not taken from the config.
            data[2] = 4;
            data[3] = 4;
            data[4] = 4;
            data[5] = 0;
            data[6] = 187;
            Serial_tty.Write(data, 0, 7);
            Thread.Sleep(100);
        }
        /// <summary>
        /// Sends command 60 forty times, with byte 3 as slot 100–139 and byte 5 as the value. Slots
        /// 100–119 use the config number as a position in Buttons, so ButtonTrigger 1 sends 255
        /// (MouseLeft) and 18 sends 65 (A); slots 120–139 send the config number itself. A position
        /// outside the list throws ArgumentOutOfRangeException and a value outside 0–255 throws
        /// OverflowException.
        /// </summary>
        private static void AssignButtons()
        {
            // The writes go out back to back, with no pauses and no replies read.
            byte[] data = new byte[7];
            data[0] = 170;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 0;
            data[6] = 187;
            //Trigger
            data[1] = 60;
            data[3] = 100;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonTrigger"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            //Actions
            data[3] = 101;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonFrontLeft"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 102;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonRearLeft"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 103;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonFrontRight"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 104;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonRearRight"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 105;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonUp"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 106;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonDown"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 107;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonLeft"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 108;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonRight"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 109;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonPumpAction"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 110;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonTriggerOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 111;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonFrontLeftOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 112;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonRearLeftOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 113;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonFrontRightOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 114;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonRearRightOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 115;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonUpOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 116;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonDownOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 117;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonLeftOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 118;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonRightOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            data[3] = 119;
            data[5] = Convert.ToByte(Buttons[System.Convert.ToInt16(ConfigurationManager.AppSettings["ButtonPumpActionOffscreen"])].ButtonValue);
            Serial_tty.Write(data, 0, 7);
            //Mod Switches
            data[3] = 120;
            // Mod values are sent as raw numbers, not as list positions.
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["TriggerMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 121;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["FrontLeftMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 122;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["RearLeftMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 123;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["FrontRightMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 124;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["RearRightMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 125;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["UpMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 126;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["DownMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 127;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["LeftMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 128;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["RightMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 129;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["PumpActionMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 130;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["TriggerOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 131;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["FrontLeftOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 132;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["RearLeftOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 133;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["FrontRightOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 134;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["RearRightOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 135;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["UpOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 136;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["DownOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 137;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["LeftOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 138;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["RightOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
            data[3] = 139;
            data[5] = Convert.ToByte(Convert.ToInt16(ConfigurationManager.AppSettings["PumpActionOffscreenMod"]));
            Serial_tty.Write(data, 0, 7);
        }
        /// <summary>
        /// Builds the list that the Button* config values select by position, so 0 is None, 1
        /// MouseLeft, 8 the digit 0 and 18 the letter A. Inserting or reordering entries changes
        /// what existing configs send.
        /// </summary>
        private static void SetUpButtonMapping()
        {
            Buttons = new List<ButtonAssignment>();
            //Disable ButtonState
            Buttons.Add(new ButtonAssignment("None", 0));
            //Mouse Buttons
            Buttons.Add(new ButtonAssignment("MouseLeft", 255));
            Buttons.Add(new ButtonAssignment("MouseMiddle", 254));
            Buttons.Add(new ButtonAssignment("MouseRight", 253));
            Buttons.Add(new ButtonAssignment("Pause Movement", 252));
            Buttons.Add(new ButtonAssignment("Turbo Fire MouseLeft", 251));
            Buttons.Add(new ButtonAssignment("Turbo Fire/Reload MouseLeft/Right", 250));
            Buttons.Add(new ButtonAssignment("Border On/Off (Alt B)", 249));
            //Keyboard Buttons  
            Buttons.Add(new ButtonAssignment("0", 48));
            Buttons.Add(new ButtonAssignment("1", 49));
            Buttons.Add(new ButtonAssignment("2", 50));
            Buttons.Add(new ButtonAssignment("3", 51));
            Buttons.Add(new ButtonAssignment("4", 52));
            Buttons.Add(new ButtonAssignment("5", 53));
            Buttons.Add(new ButtonAssignment("6", 54));
            Buttons.Add(new ButtonAssignment("7", 55));
            Buttons.Add(new ButtonAssignment("8", 56));
            Buttons.Add(new ButtonAssignment("9", 57));
            Buttons.Add(new ButtonAssignment("A", 65));
            Buttons.Add(new ButtonAssignment("B", 66));
            Buttons.Add(new ButtonAssignment("C", 67));
            Buttons.Add(new ButtonAssignment("D", 68));
            Buttons.Add(new ButtonAssignment("E", 69));
            Buttons.Add(new ButtonAssignment("F", 70));
            Buttons.Add(new ButtonAssignment("G", 71));
            Buttons.Add(new ButtonAssignment("H", 72));
            Buttons.Add(new ButtonAssignment("I", 73));
            Buttons.Add(new ButtonAssignment("J", 74));
            Buttons.Add(new ButtonAssignment("K", 75));
            Buttons.Add(new ButtonAssignment("L", 76));
            Buttons.Add(new ButtonAssignment("M", 77));
            Buttons.Add(new ButtonAssignment("N", 78));
            Buttons.Add(new ButtonAssignment("O", 79));
            Buttons.Add(new ButtonAssignment("P", 80));
            Buttons.Add(new ButtonAssignment("Q", 81));
            Buttons.Add(new ButtonAssignment("R", 82));
            Buttons.Add(new ButtonAssignment("S", 83));
            Buttons.Add(new ButtonAssignment("T", 84));
            Buttons.Add(new ButtonAssignment("U", 85));
            Buttons.Add(new ButtonAssignment("V", 86));
            Buttons.Add(new ButtonAssignment("W", 87));
            Buttons.Add(new ButtonAssignment("X", 88));
            Buttons.Add(new ButtonAssignment("Y", 89));
            Buttons.Add(new ButtonAssignment("Z", 90));
            Buttons.Add(new ButtonAssignment("a", 97));
            Buttons.Add(new ButtonAssignment("b", 98));
            Buttons.Add(new ButtonAssignment("c", 99));
            Buttons.Add(new ButtonAssignment("d", 100));
            Buttons.Add(new ButtonAssignment("e", 101));
            Buttons.Add(new ButtonAssignment("f", 102));
            Buttons.Add(new ButtonAssignment("g", 103));
            Buttons.Add(new ButtonAssignment("h", 104));
            Buttons.Add(new ButtonAssignment("i", 105));
            Buttons.Add(new ButtonAssignment("j", 106));
            Buttons.Add(new ButtonAssignment("k", 107));
            Buttons.Add(new ButtonAssignment("l", 108));
            Buttons.Add(new ButtonAssignment("m", 109));
            Buttons.Add(new ButtonAssignment("n", 110));
            Buttons.Add(new ButtonAssignment("o", 111));
            Buttons.Add(new ButtonAssignment("p", 112));
            Buttons.Add(new ButtonAssignment("q", 113));
            Buttons.Add(new ButtonAssignment("r", 114));
            Buttons.Add(new ButtonAssignment("s", 115));
            Buttons.Add(new ButtonAssignment("t", 116));
            Buttons.Add(new ButtonAssignment("u", 117));
            Buttons.Add(new ButtonAssignment("v", 118));
            Buttons.Add(new ButtonAssignment("w", 119));
            Buttons.Add(new ButtonAssignment("x", 120));
            Buttons.Add(new ButtonAssignment("y", 121));
            Buttons.Add(new ButtonAssignment("z", 122));
            // Return, Escape, Tab, the arrows and F1–F12 use codes from 176 to 218 rather than
            // their ASCII values; Space uses 32.
            Buttons.Add(new ButtonAssignment("Return", 176));
            Buttons.Add(new ButtonAssignment("Space", 32));
            Buttons.Add(new ButtonAssignment("Escape", 177));
            Buttons.Add(new ButtonAssignment("Tab", 179));
            Buttons.Add(new ButtonAssignment("Up", 218));
            Buttons.Add(new ButtonAssignment("Down", 217));
            Buttons.Add(new ButtonAssignment("Left", 216));
            Buttons.Add(new ButtonAssignment("Right", 215));
            Buttons.Add(new ButtonAssignment("+", 43));
            Buttons.Add(new ButtonAssignment(",", 44));
            Buttons.Add(new ButtonAssignment("-", 45));
            Buttons.Add(new ButtonAssignment(".", 46));
            Buttons.Add(new ButtonAssignment("F1", 194));
            Buttons.Add(new ButtonAssignment("F2", 195));
            Buttons.Add(new ButtonAssignment("F3", 196));
            Buttons.Add(new ButtonAssignment("F4", 197));
            Buttons.Add(new ButtonAssignment("F5", 198));
            Buttons.Add(new ButtonAssignment("F6", 199));
            Buttons.Add(new ButtonAssignment("F7", 200));
            Buttons.Add(new ButtonAssignment("F8", 201));
            Buttons.Add(new ButtonAssignment("F9", 202));
            Buttons.Add(new ButtonAssignment("F10", 203));
            Buttons.Add(new ButtonAssignment("F11", 204));
            Buttons.Add(new ButtonAssignment("F12", 205));
        }
        /// <summary>
        /// Assigns a fixed text to strLicense; MainThread calls it after the frame loop returns.
        /// </summary>
        private static void FillLicense()
        {
            strLicense = "This software is fully owned by Lorlevik Technology Ltd.";
            strLicense += "This software may only be distributed by Lorlevik Technology Ltd.";
            strLicense += "You have no rights to copy or distribute this software.";
            strLicense += "This software may only be used in combination with Lorlevik Technology hardware.";
            strLicense += "You have no rights to modify this software.";
            strLicense += "You have no rights to decompile this software.";
            strLicense += "You have no rights to use any part of this software in another application.";
            strLicense += "You may only use this software for personal use on your own computer.";
            strLicense += "You may not use any copy of this software unless it was distributed by Lorlevik Technology Ltd.";
            strLicense += "You may only use this software for the purposes that it was intended.";
            strLicense += "All aspects of this software are copyrighted.";
            strLicense += "Lorlevik Technology Ltd provide no warranty or take any responsibility for";
            strLicense += "any damage this software may cause, use at your own risk.";
            strLicense += "Use of any 3rd party libraries or code in this solution should not be taken to mean";
            strLicense += "any Lorlevik Technology Ltd code or software is released under a similar license.";
        }

    }
}
