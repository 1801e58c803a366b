using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lightgun.Tests
{
    /// <summary>
    /// Starts the program as "Lightgun.exe -profileN" does (Program.Main on an STA thread) in a
    /// temporary working folder whose Profiles\ProfileN.Config is Lightgun.exe.config, changed by
    /// the caller if it likes; Ui runs code on the form's thread; Dispose closes the window.
    /// Tests that use it belong to the "Form1" collection (the working folder is process-wide).
    /// Mono runs Invoke calls while Form1_Load is still loading the profile, so the start waits
    /// for the timer that Form1_Load starts last. Every start runs on the same STA thread, as Mono's
    /// X11 message queues lose wake-ups when each window lives on a thread of its own.
    /// </summary>
    public sealed class RunningForm : IDisposable
    {
        static readonly BlockingCollection<Action> starts = new BlockingCollection<Action>();
        static readonly Thread ui = StartUiThread();

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "lightgun-" + Guid.NewGuid().ToString("N"));
        public readonly string Profile;
        public Form1 Form;
        readonly string oldDirectory = Environment.CurrentDirectory;
        readonly ManualResetEvent ended = new ManualResetEvent(false);
        Exception failure;

        static Thread StartUiThread()
        {
            var thread = new Thread(() => { foreach (Action start in starts.GetConsumingEnumerable()) start(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public RunningForm(string profile = "9", Func<string, string> editConfig = null)
        {
            Profile = profile;
            Directory.CreateDirectory(Path.Combine(Folder, "Profiles"));
            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lightgun.exe.config"));
            File.WriteAllText(ProfilePath, editConfig == null ? config : editConfig(config));
            Environment.CurrentDirectory = Folder;
            Form1.Instance = null;
            starts.Add(() =>
            {
                try { typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-profile" + profile } }); }
                catch (Exception e) { failure = e; }
                ended.Set();
            });
            Assert.True(WaitUntil(() => Form1.Instance != null && Form1.Instance.IsHandleCreated
                && Ui(f => f.lblProfile.Text == "Current Profile is " + profile && f.timerCheckForLightguns.Enabled), 30000), "the window did not open: " + failure);
            Form = Form1.Instance;
        }

        public string ProfilePath { get { return Path.Combine(Folder, "Profiles", "Profile" + Profile + ".Config"); } }

        public T Ui<T>(Func<Form1, T> code) { return (T)Form1.Instance.Invoke(new Func<T>(() => code(Form1.Instance))); }

        public void Ui(Action<Form1> code) { Form1.Instance.Invoke(new Action(() => code(Form1.Instance))); }

        /// <summary>Calls one of the form's private methods (a handler, as its control would), on the caller's thread.</summary>
        public static object Call(Form1 form, string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>A handler, called as a click on its control calls it.</summary>
        public static void Click(Form1 form, string handler) { Call(form, handler, form, EventArgs.Empty); }

        public bool WaitUntil(Func<bool> condition, int milliseconds)
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > deadline || ended.WaitOne(0)) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Waits for the message box a handler shows and closes it as its OK button does.</summary>
        public void CloseMessage()
        {
            Assert.True(WaitUntil(() => Ui(f => Application.OpenForms.Cast<Form>().Any(o => o != f && o.Visible)), 5000), "no message");
            Ui(f => Application.OpenForms.Cast<Form>().First(o => o != f && o.Visible).Close());
        }

        /// <summary>Closes the window as the close box does (and any message still open); true when the program ended.</summary>
        public bool Close()
        {
            if (Form != null && !ended.WaitOne(0)) Form.BeginInvoke(new Action(() =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(o => o != Form).ToList()) open.Close();
                Form.Close();
            }));
            return ended.WaitOne(15000) && failure == null;
        }

        public void Dispose()
        {
            Close();
            Environment.CurrentDirectory = oldDirectory;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
