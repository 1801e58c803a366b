using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AForge.Video.DirectShow;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The profile in use: "0" is the exe's own config, N is Profiles\ProfileN.Config.
        /// Program.Main sets both from -profileN; otherwise LoadConfigSettings reads the main
        /// config's "profile" key on the first load.
        /// </summary>
        public static string Profile = "0";
        public static bool ProfileOverride = false;

        // Border window, taskbar and hotkeys
        Border bord;
        int BorderStatus = 0;
        bool BorderShown = false;
        public bool boolShowingCalibration = false;
        int taskbarHwnd;
        bool MarkPlac = false;
        string MP_USB = "";
        string MP_Name = "";
        string MP_Res = "";

        // Aim pipeline (ProcessImageNew, MoveMouse): the gun's port and firmware version, window
        // reduction, colour search, smoothing, gangsta and calibration state. One pipeline serves
        // both guns, one frame at a time (PipelineLock); PipelineGun is the frame's gun and
        // PipelineOwner its slot.
        readonly object PipelineLock = new object();
        LorlevikLightgun.Owner PipelineOwner;
        LorlevikLightgun PipelineGun;
        SerialPort ComPort;
        bool BlockComPort = false;
        int MainVersion = 0;
        int MainVersionSub = 0;
        bool UseJpegFrames = false;
        bool UseTurboJpeg = true;
        bool boolReduceWindow = true;
        bool boolAnalyseCorners = true;
        int LastLeftSideFound = -1;
        int LastWidthFound = -1;
        int LastTopSideFound = -1;
        int LastHeightFound = -1;
        bool GotNewLastReadings = false;
        short FilterRadius;
        int FilterRadiusSquared;
        int ColourSearchRed;
        int ColourSearchGreen;
        int ColourSearchBlue;
        int MinBrightnessR = 64;
        int MinBrightnessG = 64;
        int MinBrightnessB = 64;
        Queue<double> Last5X = new Queue<double>();
        Queue<double> Last5Y = new Queue<double>();
        Queue<double> LastFrameTimes = new Queue<double>();
        int GangstaActive = 0;
        double LastGangstaX = 0;
        double LastGangstaY = 0;
        bool boolPreviousFrameWasGangsta = false;
        bool boolAutoGangstaRight = true;
        HatchBrush hatchbrush = new HatchBrush(HatchStyle.DiagonalCross, Color.Red, Color.Transparent);
        bool boolPerformCalibration = false;
        double NewCalibrationX = 0;
        double NewCalibrationY = 0;
        double LastX = 0;
        double LastY = 0;
        bool LastShotWasOffscreen = false;
        internal DateTime LastButtonPushed = DateTime.Now;
        bool FireButtonPushed = false;
        int ForceCalibration = 0;
        int ForceCalibrationB = 0;
        bool ForceCenterPlayerA = false;
        bool ForceCenterPlayerB = false;

        // Camera
        internal VideoCaptureDevice videoSource1; // player A's camera while it runs
        string ManualTargetCamera = "";
        int ResetExposureDuration = 1000;
        bool boolShowExtraCamControls = false;

        // Recoil server and MAME outputs client
        bool ForceStartTcpServer = false;
        bool ForceStartMameServer = false;
        TcpListener server;
        Thread requestProcessorThread;
        NetworkStream recoilServerStream;
        TcpClient clientMame;
        NetworkStream streamMame;
        Dictionary<string, string> mameOutputs = new Dictionary<string, string>();

        // Firmware upgrade, pedal and SNES output
        Thread threadFirmware;
        string FirmwareUpgradeComPort = "";
        string FirmwareUpgradeLightgunType = "";
        SerialPort PedalComPort;
        List<ButtonAssignment> PedalButtons = new List<ButtonAssignment>();
        SerialPort SnesCom;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int command);

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        public Form1()
        {
            InitializeComponent();
            Instance = this;
        }

        /// <summary>
        /// Under Mono, font autoscaling turns the designer's 23-pixel buttons (laid out at 8x16,
        /// Mono measures 7x14) into 20-pixel ones, in which its theme draws no text at all; so
        /// there the form keeps the sizes it was laid out at.
        /// </summary>
        static readonly bool KeepDesignedSize = Type.GetType("Mono.Runtime") != null;

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            if (!KeepDesignedSize) base.ScaleControl(factor, specified);
        }

        protected override bool ScaleChildren
        {
            get { return !KeepDesignedSize; }
        }

        /// <summary>
        /// Fills the button combos before the profile is loaded, since the saved indexes point into
        /// their items, then applies what the loaded settings ask for at start.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            FillButtonComboBoxes();
            FillPedalDropDownBox();
            FillListOfPedals();
            LoadConfigSettings(true);

            // The taskbar window, hidden while the border shows when chkHideTaskbar is ticked.
            taskbarHwnd = FindWindow("Shell_TrayWnd", "");
            // Hotkey id 0 toggles the border (WndProc).
            RegisterHotKey(this.Handle, 0, ((ButtonAssignment)cbBorderKeyMod.SelectedItem).ButtonValue, ((ButtonAssignment)cbBorderKey.SelectedItem).ButtonValue);

            if (chkStartInTray.Checked)
            {
                this.WindowState = FormWindowState.Minimized;
                this.notifyIcon1.Visible = true;
                BeginInvoke(new Action(Hide));
            }

            timerCheckForLightguns.Start();
        }

        /// <summary>
        /// Lists every DirectShow camera in camera1Combo, whose selection names the camera the gun
        /// should use (ManualTargetCamera).
        /// </summary>
        private void LoadVideoDevices()
        {
            camera1Combo.Items.Clear();
            foreach (FilterInfo camera in new FilterInfoCollection(FilterCategory.VideoInputDevice))
            {
                camera1Combo.Items.Add(camera.Name);
            }
        }

        private void label194_Click(object sender, EventArgs e)
        {
        }

        private void label197_Click(object sender, EventArgs e)
        {
        }
    }
}
