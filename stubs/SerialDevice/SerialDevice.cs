// Stand-in for the USB serial devices the programs talk to: the light gun (Blue, Red, Black, Player2),
// the pedal and an Arduino board. Each is a pty linked as /dev/ttyACM<N> and registered in the
// registry device tree with its USB id; it logs what it receives, answers what the programs ask
// and removes both when it ends (an unplug). Run as root, with LD_PRELOAD=stubs/native/libptyshim.so
// in the program that opens the port. It cannot answer the gun's security handshake.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace SerialDevice
{
    public class StandInDevice : IDisposable
    {
        static readonly Dictionary<string, string> UsbIds = new Dictionary<string, string>
        {
            { "Blue", "VID_16C0&PID_0F01" }, { "Red", "VID_16C0&PID_0F02" }, { "Black", "VID_16C0&PID_0F38" },
            { "Player2", "VID_16C0&PID_0F39" }, { "Pedal", "VID_16D0&PID_1094" }, { "Arduino", "VID_2341&PID_8037" },
        };
        public const string UsbTree = @"SYSTEM\CurrentControlSet\Enum\USB";

        public string Kind { get; }
        public string PortName { get; }
        public string InstanceKey { get; }   // e.g. VID_16C0&PID_0F01&MI_00\6&00000050&0&0000
        public int VersionMain = 1, VersionSub = 8;
        public double CalibrationX, CalibrationY;
        public int PedalKey = 49, PedalId;
        readonly char[] cameraName = new char[15];
        readonly List<byte[]> frames = new List<byte[]>();
        readonly List<byte> received = new List<byte>();
        readonly List<byte> pending = new List<byte>();
        int pedalCommand = -1;
        int master = -1, slave = -1;
        volatile bool stopping;
        int disposed;
        readonly Thread reader;

        public StandInDevice(string kind, int acmNumber)
        {
            if (!UsbIds.ContainsKey(kind)) throw new ArgumentException("kind must be one of " + string.Join(", ", UsbIds.Keys));
            Kind = kind;
            PortName = "/dev/ttyACM" + acmNumber;
            InstanceKey = UsbIds[kind] + @"&MI_00\6&" + acmNumber.ToString("D8") + "&0&0000";
            CameraName = "LorlevikCamera1";

            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new InvalidOperationException("no pty: errno " + Marshal.GetLastWin32Error());
            var name = new byte[128];
            ptsname_r(master, name, (IntPtr)name.Length);
            string slaveName = Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
            // The stand-in keeps the slave open so the pty lives while the program closes and reopens its port.
            slave = open(slaveName, O_RDWR | O_NOCTTY);
            var termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);

            unlink(PortName);
            if (symlink(slaveName, PortName) != 0) throw new InvalidOperationException("cannot link " + PortName + " (run as root): errno " + Marshal.GetLastWin32Error());
            using (var key = Registry.LocalMachine.CreateSubKey(UsbTree + "\\" + InstanceKey + "\\Device Parameters"))
            {
                key.SetValue("PortName", PortName);
                key.Flush();
            }
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "StandIn " + PortName };
            reader.Start();
            Console.WriteLine("PLUGGED " + Kind + " " + PortName + " USB\\" + InstanceKey.ToUpperInvariant());
        }

        bool IsGun => Kind != "Pedal" && Kind != "Arduino";

        public string CameraName
        {
            get { lock (cameraName) return new string(cameraName).TrimEnd(); }
            set { lock (cameraName) (value ?? "").PadRight(cameraName.Length).CopyTo(0, cameraName, 0, cameraName.Length); }
        }

        public List<byte[]> Frames { get { lock (frames) return frames.Select(f => (byte[])f.Clone()).ToList(); } }
        public List<byte> Received { get { lock (frames) return new List<byte>(received); } }

        public void Send(params byte[] bytes)
        {
            if (master < 0) return;
            write(master, bytes, (IntPtr)bytes.Length);
            Console.WriteLine("TX " + Show(bytes));
        }

        // A trigger pull as MoveMouse reads it on firmware after 1.5: status byte 254, two button bytes and a trailer byte.
        public void PullTrigger() { Send(254, 1, 0, 0); }

        // True once any frame received so far (earlier ones included) matches.
        public bool WaitForFrame(Func<byte[], bool> match, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (frames)
            {
                while (true)
                {
                    if (frames.Any(match)) return true;
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) return false;
                    Monitor.Wait(frames, left);
                }
            }
        }

        void ReadLoop()
        {
            var buffer = new byte[4096];
            var fds = new PollFd[] { new PollFd { fd = master, events = POLLIN } };
            while (!stopping)
            {
                if (poll(fds, (IntPtr)1, 100) <= 0 || (fds[0].revents & POLLIN) == 0) continue;
                int n = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (n <= 0) { Thread.Sleep(10); continue; }
                var bytes = buffer.Take(n).ToArray();
                lock (frames) received.AddRange(bytes);
                if (IsGun) foreach (byte b in bytes) GunByte(b);
                else { Console.WriteLine("RX " + Show(bytes)); if (Kind == "Pedal") foreach (byte b in bytes) PedalByte(b); }
            }
        }

        // Gun frames are [170, cmd, b2, b3, b4, b5, 187]; bytes outside a frame (the handshake's hashes) are skipped.
        void GunByte(byte b)
        {
            pending.Add(b);
            while (pending.Count > 0 && (pending[0] != 170 || (pending.Count >= 7 && pending[6] != 187))) pending.RemoveAt(0);
            if (pending.Count < 7) return;
            var frame = pending.ToArray();
            pending.Clear();
            Console.WriteLine("RX " + Show(frame));
            Answer(frame);
            lock (frames) { frames.Add(frame); Monitor.PulseAll(frames); }
        }

        void Answer(byte[] f)
        {
            switch (f[1])
            {
                case 101: Send((byte)VersionMain, (byte)VersionSub); break;
                case 102: lock (cameraName) Send(Encoding.ASCII.GetBytes(cameraName)); break;
                case 103: lock (cameraName) if (f[3] < cameraName.Length) cameraName[f[3]] = (char)f[5]; break;
                case 104: Send(Encode(CalibrationX)); break;
                case 105: Send(Encode(CalibrationY)); break;
                case 106: CalibrationX = (f[2] * 256 + f[3] - 10000) / 100.0; break;
                case 107: CalibrationY = (f[2] * 256 + f[3] - 10000) / 100.0; break;
            }
        }

        // The gun's calibration encoding: value * 100 + 10000, high byte then low byte.
        static byte[] Encode(double value)
        {
            int v = (int)Math.Round(value * 100) + 10000;
            return new byte[] { (byte)(v / 256), (byte)(v % 256) };
        }

        // The pedal answers "7" with its key and "9" with its unique ID; [53, key] and [56, id] set them.
        void PedalByte(byte b)
        {
            if (pedalCommand == 53) { PedalKey = b; Console.WriteLine("KEY " + b); pedalCommand = -1; }
            else if (pedalCommand == 56) { PedalId = b; Console.WriteLine("ID " + b); pedalCommand = -1; }
            else if (b == 53 || b == 56) pedalCommand = b;
            else if (b == '7') Send((byte)PedalKey);
            else if (b == '9') Send((byte)PedalId);
        }

        static string Show(byte[] bytes) { return "[" + string.Join(", ", bytes) + "]"; }

        public void Dispose()
        {
            if (Interlocked.Exchange(ref disposed, 1) == 1) return;
            stopping = true;
            Registry.LocalMachine.DeleteSubKeyTree(UsbTree + "\\" + InstanceKey, false);
            unlink(PortName);
            reader?.Join(1000);
            close(master); close(slave);
            master = slave = -1;
            Console.WriteLine("UNPLUGGED " + Kind + " " + PortName);
        }

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        const short POLLIN = 1;
        [StructLayout(LayoutKind.Sequential)] struct PollFd { public int fd; public short events, revents; }
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, byte[] buf, IntPtr len);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern int poll([In, Out] PollFd[] fds, IntPtr n, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);
    }

    public static class Program
    {
        // mono SerialDevice.exe <Blue|Red|Black|Player2|Pedal|Arduino> <N> [camera-name]
        // stdin: trigger | start | calibrate | send b1 b2 ... | quit
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono SerialDevice.exe <Blue|Red|Black|Player2|Pedal|Arduino> <N> [camera-name]");
                return 2;
            }
            var device = new StandInDevice(args[0], int.Parse(args[1]));
            if (args.Length > 2) device.CameraName = args[2];
            new Thread(() =>
            {
                Mono.Unix.UnixSignal.WaitAny(new[] { new Mono.Unix.UnixSignal(Mono.Unix.Native.Signum.SIGINT), new Mono.Unix.UnixSignal(Mono.Unix.Native.Signum.SIGTERM) });
                device.Dispose();
                Environment.Exit(0);
            }) { IsBackground = true }.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                switch (words[0])
                {
                    case "trigger": device.PullTrigger(); break;
                    case "start": device.Send(200); break;
                    case "calibrate": device.Send(201); break;
                    case "send": device.Send(words.Skip(1).Select(byte.Parse).ToArray()); break;
                    default: Console.WriteLine("commands: trigger, start, calibrate, send b1 b2 ..., quit"); break;
                }
            }
            device.Dispose();
            return 0;
        }
    }
}
