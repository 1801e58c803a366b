/*
 * Tests of the profile files, driven through the running form. Each test changes controls or calls
 * handlers on the form's thread through RunningForm. It then reads the written config back from
 * disk with Setting rather than through the form, so the assertions check what was saved, not only
 * what the controls show.
 */
using System;
using System.Configuration;
using System.IO;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class ProfileTests
    {
        /// <summary>
        /// Opens any file as an exe config and returns one appSettings value. A missing key gives a
        /// null entry, so .Value throws and the test fails at that point.
        /// </summary>
        static string Setting(string file, string key)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        /// <summary>
        /// Copies profile 9 to 8, changes and saves profile 9's border colour, then selects 8 and 9
        /// in turn: each shows its own colour and becomes the main config's saved choice (here the
        /// test host's config, which gets a "profile" key for the test).
        /// </summary>
        [Fact]
        public void CopyAndSelectProfile()
        {
            // The test host's own config serves as the main config. Its text is kept, or null when
            // the file is absent, so the finally block can restore it or delete it.
            string mainConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string saved = File.Exists(mainConfig) ? File.ReadAllText(mainConfig) : null;
            // Starting from profile 0 means the later "8" and "9" can only have been written by
            // Select Profile.
            File.WriteAllText(mainConfig, "<configuration><appSettings><add key=\"profile\" value=\"0\" /></appSettings></configuration>");
            try
            {
                using (var app = new RunningForm("9", config => config.Replace("key=\"txtColorPrimaryR\" value=\"255\"", "key=\"txtColorPrimaryR\" value=\"12\"")))
                {
                    string profile8 = Path.Combine(app.Folder, "Profiles", "Profile8.Config");
                    app.Ui(f => { f.cbProfileCopyTo.SelectedIndex = 8; RunningForm.Click(f, "btnCopyProfile_Click"); });
                    Assert.Equal("12", Setting(profile8, "txtColorPrimaryR"));

                    // Saving 34 after the copy changes only profile 9. Reading 12 back after
                    // selecting 8 therefore shows that selecting reloads from that profile's own
                    // file.
                    app.Ui(f => { f.txtColorPrimaryR.Text = "34"; RunningForm.Click(f, "btnSaveBorderSettings_Click"); });
                    app.Ui(f => { f.cbProfile.SelectedIndex = 8; RunningForm.Click(f, "btnSelectProfile_Click"); });
                    Assert.Equal("Current Profile is 8", app.Ui(f => f.lblProfile.Text));
                    Assert.Equal("12", app.Ui(f => f.txtColorPrimaryR.Text));
                    Assert.Equal("8", Setting(mainConfig, "profile"));

                    app.Ui(f => { f.cbProfile.SelectedIndex = 9; RunningForm.Click(f, "btnSelectProfile_Click"); });
                    Assert.Equal("34", app.Ui(f => f.txtColorPrimaryR.Text));
                    Assert.Equal("9", Setting(mainConfig, "profile"));
                }
            }
            finally
            {
                if (saved == null) File.Delete(mainConfig); else File.WriteAllText(mainConfig, saved);
            }
        }

        /// <summary>Ticking the terms box hides the red labels, greys the box and saves "1" to the profile.</summary>
        [Fact]
        public void TickingTheTermsSavesThemToTheProfile()
        {
            using (var app = new RunningForm("9"))
            {
                // A control on a tab page that is not shown reports Visible as false, so the
                // Advanced tab must be shown before the labels are checked.
                app.Ui(f => f.tabMain.SelectedTab = f.tabAdvanced);
                Assert.True(app.Ui(f => f.lblLicense1.Visible && f.lblLicense2.Visible && f.chkLicense.Enabled));
                app.Ui(f => f.chkLicense.Checked = true);
                Assert.False(app.Ui(f => f.lblLicense1.Visible || f.lblLicense2.Visible || f.chkLicense.Enabled));
                // This reads from disk: ticking the box alone wrote the file, with no save button
                // clicked.
                Assert.Equal("1", Setting(app.ProfilePath, "chkLicense"));
            }
        }
    }
}
