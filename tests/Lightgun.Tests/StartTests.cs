using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class StartTests
    {
        /// <summary>
        /// Starts the program as a user does with "Lightgun.exe -profile9" (Program.Main on an STA
        /// thread) in a folder whose Profiles\Profile9.Config differs from the designer's values,
        /// and checks that the start loaded that profile into the controls and that closing the
        /// window ends the program.
        /// </summary>
        [Fact]
        public void StartLoadsTheChosenProfileIntoTheControls()
        {
            string oldDirectory = Environment.CurrentDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "lightgun-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Profiles"));
            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lightgun.exe.config"));
            config = config.Replace("key=\"txtColorPrimaryR\" value=\"255\"", "key=\"txtColorPrimaryR\" value=\"12\"")
                           .Replace("key=\"cbButtonTrigger\" value=\"1\"", "key=\"cbButtonTrigger\" value=\"5\"");
            File.WriteAllText(Path.Combine(folder, "Profiles", "Profile9.Config"), config);

            Exception failure = null;
            Form1.Instance = null;
            Thread ui = new Thread(() =>
            {
                try { typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-profile9" } }); }
                catch (Exception e) { failure = e; }
            });
            try
            {
                Environment.CurrentDirectory = folder;
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();

                string profile = "";
                DateTime deadline = DateTime.Now.AddSeconds(30);
                while (profile != "Current Profile is 9" && DateTime.Now < deadline && ui.IsAlive)
                {
                    Thread.Sleep(200);
                    Form1 started = Form1.Instance;
                    if (started != null && started.IsHandleCreated)
                        profile = (string)started.Invoke(new Func<string>(() => started.lblProfile.Text));
                }
                Assert.Null(failure);
                Assert.Equal("Current Profile is 9", profile);

                Form1 form = Form1.Instance;
                form.Invoke(new Action(() =>
                {
                    Assert.Equal("12", form.txtColorPrimaryR.Text);
                    Assert.Equal(5, form.cbButtonTrigger.SelectedIndex);
                    Assert.Equal("Turbo Fire MouseLeft", form.cbButtonTrigger.Text);
                    form.Close();
                }));
                Assert.True(ui.Join(10000));
                Assert.Null(failure);
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
                Directory.Delete(folder, true);
            }
        }
    }
}
