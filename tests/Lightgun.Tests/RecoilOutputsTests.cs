using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    /// <summary>
    /// The Recoil Outputs tab with a running gun in slot A: the recoil server and the MAME outputs
    /// client, each on a port the system hands out.
    /// </summary>
    [Collection("Form1")]
    public class RecoilOutputsTests
    {
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts profile 4 with the server and the client auto-started, one port set, and waits for gun A.</summary>
        static RunningForm StartWithGun(string portSetting, string defaultPort, int port)
        {
            var app = new RunningForm("4", config => config.Replace("key=\"" + portSetting + "\" value=\"" + defaultPort + "\"", "key=\"" + portSetting + "\" value=\"" + port + "\"")
                .Replace("key=\"chkAutoStartServer\" value=\"0\"", "key=\"chkAutoStartServer\" value=\"1\"")
                .Replace("key=\"chkAutoStartRecoilOutputs\" value=\"0\"", "key=\"chkAutoStartRecoilOutputs\" value=\"1\""));
            app.Ui(f => f.chkLicense.Checked = true);
            Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Connected - Running", 10000));
            return app;
        }

        /// <summary>
        /// The auto-started server answers a query with a CR-ended reply and hands a recoil line to
        /// gun A; loading the profile again keeps it (no second bind and its message); a client
        /// that queries and resets its connection at once ends only its own session; a query that
        /// sets the joystick tickbox sets it on the form's thread.
        /// </summary>
        [Fact]
        public void TheServerAnswersAQueryAndFiresGunA()
        {
            int port = FreePort();
            using (var gun = new StandInDevice("Blue", 95))
            using (var app = StartWithGun("LorlevikTcpPort", "13000", port))
            {
                app.Form.BeginInvoke(new Action(() => app.Form.LoadConfigSettings(false)));
                Assert.Equal(1, app.Ui(f => Application.OpenForms.Count));
                using (var gone = new TcpClient("127.0.0.1", port) { LingerState = new LingerOption(true, 0) })
                {
                    gone.GetStream().Write(Encoding.ASCII.GetBytes("QAS\nQAS\nQAS\n"), 0, 12);
                }
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    var stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    stream.Write(Encoding.ASCII.GetBytes("QAS\n1S\n"), 0, 7);
                    string reply = "";
                    for (int b = stream.ReadByte(); b != 13 && b != -1; b = stream.ReadByte()) reply += (char)b;
                    Assert.Equal("R", reply);
                    Assert.True(gun.WaitForFrame(frame => frame[1] == 168 && frame[2] == 1, 3000));

                    app.Ui(f => f.tabMain.SelectedTab = f.tabAdvanced);
                    Control.CheckForIllegalCrossThreadCalls = true;
                    try
                    {
                        stream.Write(Encoding.ASCII.GetBytes("QJS1\n"), 0, 5);
                        Assert.Equal('1', stream.ReadByte());
                        Assert.True(app.Ui(f => f.chkEnableJoystick.Checked));
                    }
                    finally
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                    }
                }
            }
        }

        /// <summary>
        /// The client connects to a listener playing MAME's outputs, shows the game and the recoil
        /// output, fires gun A on it, and connects again after the listener went away.
        /// </summary>
        [Fact]
        public void TheMameClientShowsTheOutputsFiresGunAAndReconnects()
        {
            var mame = new TcpListener(IPAddress.Loopback, FreePort());
            mame.Start();
            try
            {
                using (var gun = new StandInDevice("Blue", 95))
                using (var app = StartWithGun("RecoilOutputsPort", "8000", ((IPEndPoint)mame.LocalEndpoint).Port))
                {
                    using (var client = mame.AcceptTcpClient())
                    {
                        byte[] lines = Encoding.ASCII.GetBytes("mame_start = area51\rlamp0 = 1\rP1_CtmRecoil = 1\r");
                        client.GetStream().Write(lines, 0, lines.Length);
                        Assert.True(gun.WaitForFrame(frame => frame[1] == 168 && frame[2] == 1, 5000));
                        Assert.Equal("area51", app.Ui(f => f.txtMameGame.Text));
                        Assert.Equal("P1_CtmRecoil = 1", app.Ui(f => f.txtOutput.Text).Trim());
                    }
                    var again = mame.AcceptTcpClientAsync();
                    Assert.True(again.Wait(5000));
                    again.Result.Close();
                }
            }
            finally
            {
                mame.Stop();
            }
        }
    }
}
