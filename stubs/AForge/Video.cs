// Stand-in for the camera/video part of AForge.NET (AForge.Video, AForge.Video.DirectShow, AForge.Controls),
// written from the project's callers only. A camera is an image file in the folder "cameras" beside the
// executable (name = file name without extension); a started device plays that image as its frames (~30 fps,
// 24bpp RGB Bitmaps), re-reading the file when it changes. Camera and video properties keep what was set,
// shared by every device object on the same camera within the process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
        // Valid during the handler's call only; the source disposes it afterwards.
        public Bitmap Frame { get; private set; }
    }

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void WaitForStop();
        void Stop();
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        /// <summary>
        /// The name comes from the path alone in this stub, whereas AForge reads the friendly name
        /// of the device the moniker points to.
        /// </summary>
        public FilterInfo(string monikerString)
        {
            MonikerString = monikerString;
            Name = Path.GetFileNameWithoutExtension(monikerString);
        }
        public string Name { get; private set; }
        public string MonikerString { get; private set; } // the image file's path
    }

    public class FilterInfoCollection : IEnumerable
    {
        private readonly List<FilterInfo> list;

        /// <summary>
        /// The category argument is ignored in this stub, unlike AForge, which enumerates the
        /// DirectShow filters registered under that category.
        /// </summary>
        public FilterInfoCollection(Guid category)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cameras");
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            list = files.Where(f => new[] { ".png", ".jpg", ".jpeg", ".bmp" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(f => new FilterInfo(f)).OrderBy(f => f.Name, StringComparer.Ordinal).ToList();
        }

        public int Count { get { return list.Count; } }
        public FilterInfo this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public enum CameraControlProperty { Pan, Tilt, Roll, Zoom, Exposure, Iris, Focus }
    public enum CameraControlFlags { None, Auto, Manual }
    public enum VideoProcAmpProperty { Brightness, Contrast, Hue, Saturation, Sharpness, Gamma, ColorEnable, WhiteBalance, BacklightCompensation, Gain }
    public enum VideoProcAmpFlags { None, Auto, Manual }

    public class VideoCaptureDevice : AForge.Video.IVideoSource
    {
        // camera path + "/" + property name -> { value, flags }, shared by all devices in the process
        private static readonly Dictionary<string, int[]> properties = new Dictionary<string, int[]>();
        private static readonly Dictionary<string, int> defaults = new Dictionary<string, int>
        {
            { "Brightness", 128 }, { "Contrast", 32 }, { "Saturation", 64 }, { "Sharpness", 24 }, { "Gamma", 100 },
            { "ColorEnable", 1 }, { "WhiteBalance", 4600 }, { "Zoom", 100 }, { "Exposure", -6 }
        };

        private readonly string source;
        private Thread thread;
        private ManualResetEvent stopEvent;

        public VideoCaptureDevice(string monikerString)
        {
            source = Path.GetFullPath(monikerString);
        }

        public event AForge.Video.NewFrameEventHandler NewFrame;

        public bool IsRunning { get { return thread != null && thread.IsAlive; } }

        public void Start()
        {
            if (IsRunning) return;
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(WorkerThread) { IsBackground = true, Name = "Camera " + Path.GetFileNameWithoutExtension(source) };
            thread.Start();
        }

        public void SignalToStop()
        {
            if (thread != null) stopEvent.Set();
        }

        public void WaitForStop()
        {
            if (thread != null && thread != Thread.CurrentThread) thread.Join();
        }

        public void Stop()
        {
            SignalToStop();
            WaitForStop();
        }

        private void WorkerThread()
        {
            Bitmap image = null;
            DateTime stamp = DateTime.MinValue;
            long length = -1;
            Stopwatch clock = Stopwatch.StartNew();
            long next = 0;
            do
            {
                try
                {
                    FileInfo file = new FileInfo(source);
                    if (file.Exists && (file.LastWriteTimeUtc != stamp || file.Length != length))
                    {
                        using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(source)))
                        using (Image read = Image.FromStream(ms))
                        {
                            Bitmap converted = new Bitmap(read.Width, read.Height, PixelFormat.Format24bppRgb);
                            using (Graphics g = Graphics.FromImage(converted))
                                g.DrawImage(read, new Rectangle(0, 0, read.Width, read.Height));
                            if (image != null) image.Dispose();
                            image = converted;
                        }
                        stamp = file.LastWriteTimeUtc;
                        length = file.Length;
                    }
                }
                catch (Exception) { } // missing or half-written file: keep the last picture, try again next frame
                AForge.Video.NewFrameEventHandler handler = NewFrame;
                if (image != null && handler != null)
                {
                    using (Bitmap frame = image.Clone(new Rectangle(0, 0, image.Width, image.Height), PixelFormat.Format24bppRgb))
                        handler(this, new AForge.Video.NewFrameEventArgs(frame));
                }
                next += 33;
            }
            while (!stopEvent.WaitOne((int)System.Math.Max(0, next - clock.ElapsedMilliseconds)));
            if (image != null) image.Dispose();
        }

        private int[] Property(string name)
        {
            int[] entry;
            if (!properties.TryGetValue(source + "/" + name, out entry))
            {
                int value;
                defaults.TryGetValue(name, out value);
                entry = new int[] { value, (int)CameraControlFlags.Manual };
                properties[source + "/" + name] = entry;
            }
            return entry;
        }

        /// <summary>
        /// Get and Set return true for every property name in this stub and accept any value with
        /// no range check. A property never set reads as its entry in defaults, or 0 when it has
        /// none, with Manual flags. AForge instead returns false when the device does not support
        /// the control.
        /// </summary>
        private bool Get(string name, out int value, out int flags)
        {
            lock (properties)
            {
                int[] entry = Property(name);
                value = entry[0];
                flags = entry[1];
            }
            return true;
        }

        private bool Set(string name, int value, int flags)
        {
            lock (properties)
            {
                int[] entry = Property(name);
                entry[0] = value;
                entry[1] = flags;
            }
            return true;
        }

        public bool GetCameraProperty(CameraControlProperty property, out int value, out CameraControlFlags controlFlags)
        {
            int flags;
            bool result = Get(property.ToString(), out value, out flags);
            controlFlags = (CameraControlFlags)flags;
            return result;
        }

        public bool SetCameraProperty(CameraControlProperty property, int value, CameraControlFlags controlFlags)
        {
            return Set(property.ToString(), value, (int)controlFlags);
        }

        public bool GetVideoProperty(VideoProcAmpProperty property, out int value, out VideoProcAmpFlags controlFlags)
        {
            int flags;
            bool result = Get(property.ToString(), out value, out flags);
            controlFlags = (VideoProcAmpFlags)flags;
            return result;
        }

        public bool SetVideoProperty(VideoProcAmpProperty property, int value, VideoProcAmpFlags controlFlags)
        {
            return Set(property.ToString(), value, (int)controlFlags);
        }

        // The camera's properties in a plain modal window: one box per property, applied as it changes.
        public void DisplayPropertyPage(IntPtr parentWindow)
        {
            using (Form form = new Form())
            {
                form.Text = Path.GetFileNameWithoutExtension(source) + " Properties";
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.StartPosition = FormStartPosition.CenterScreen;
                TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
                foreach (string name in Enum.GetNames(typeof(VideoProcAmpProperty)).Concat(Enum.GetNames(typeof(CameraControlProperty))))
                {
                    int value, flags;
                    Get(name, out value, out flags);
                    NumericUpDown box = new NumericUpDown { Minimum = -100000, Maximum = 100000, Value = value };
                    box.ValueChanged += (s, e) => { int v, f; Get(name, out v, out f); Set(name, (int)box.Value, f); };
                    table.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
                    table.Controls.Add(box);
                }
                form.Controls.Add(table);
                form.ShowDialog(Control.FromHandle(parentWindow));
            }
        }
    }
}

namespace AForge.Controls
{
    // Paints the latest frame of its VideoSource, scaled to its size.
    public class VideoSourcePlayer : Control
    {
        private AForge.Video.IVideoSource videoSource;
        private Bitmap currentFrame;

        public VideoSourcePlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public AForge.Video.IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null) videoSource.NewFrame -= OnNewFrame;
                videoSource = value;
                if (videoSource != null) videoSource.NewFrame += OnNewFrame;
                lock (this)
                {
                    if (currentFrame != null) currentFrame.Dispose();
                    currentFrame = null;
                }
                Invalidate();
            }
        }

        private void OnNewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
        {
            lock (this)
            {
                if (currentFrame != null) currentFrame.Dispose();
                currentFrame = (Bitmap)eventArgs.Frame.Clone();
            }
            try { if (IsHandleCreated) BeginInvoke(new MethodInvoker(Invalidate)); }
            catch (InvalidOperationException) { } // handle destroyed meanwhile (window closing)
        }

        /// <summary>
        /// Only the latest frame is drawn here, stretched over the whole client area, whereas
        /// AForge's player also draws a border and shows a status text while no frame has arrived.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            lock (this)
            {
                if (currentFrame != null) e.Graphics.DrawImage(currentFrame, ClientRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) VideoSource = null;
            base.Dispose(disposing);
        }
    }
}
