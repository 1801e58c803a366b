using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class StartTests
    {
        /// <summary>
        /// Starts the program as a user does with "Lightgun.exe -profile9" in a folder whose
        /// Profiles\Profile9.Config differs from the designer's values, and checks that the start
        /// loaded that profile into the controls and that closing the window ends the program.
        /// </summary>
        [Fact]
        public void StartLoadsTheChosenProfileIntoTheControls()
        {
            using (var app = new RunningForm("9", config => config
                .Replace("key=\"txtColorPrimaryR\" value=\"255\"", "key=\"txtColorPrimaryR\" value=\"12\"")
                .Replace("key=\"cbButtonTrigger\" value=\"1\"", "key=\"cbButtonTrigger\" value=\"5\"")))
            {
                Assert.Equal("12", app.Ui(f => f.txtColorPrimaryR.Text));
                Assert.Equal(5, app.Ui(f => f.cbButtonTrigger.SelectedIndex));
                Assert.Equal("Turbo Fire MouseLeft", app.Ui(f => f.cbButtonTrigger.Text));
                Assert.True(app.Close());
            }
        }
    }
}
