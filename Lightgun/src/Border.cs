/*
 * Draws a full-screen overlay window. The drawing can include a coloured primary frame, an
 * optional secondary frame outside it, optional black side bars, red calibration diagonals and an
 * optional picture, all driven by settings read from controls on Form1.Instance. Border_Load calls
 * DrawBorder first, which sizes and paints a bitmap for the primary screen. It then moves the
 * window onto the chosen monitor, where the Stretch background layout scales the bitmap. Untouched
 * bitmap pixels are fully transparent, so the LimeGreen back colour shows through them and the
 * transparency key hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lightgun
{
    public partial class Border : Form
    {
        /// <summary>
        /// Primary screen size, set at the start of DrawBorder; every rectangle and the bitmap size
        /// derive from it.
        /// </summary>
        private int S_width;
        private int S_height;
        private string BorderFileLocation;
        private Image BorderBitmap;

        public Border()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds an extra extended-style flag to those the base form requests; it takes effect when
        /// the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle|0x20;
                return cp;
            }
        }

        private void DrawBorder()
        {
            Screen s = Screen.PrimaryScreen;
            S_width = s.Bounds.Width;
            S_height = s.Bounds.Height;
            BorderBitmap = new Bitmap(S_width, S_height);


            if (Form1.Instance.chkShowPrimaryBorder.Checked)
            {
                // Each channel's text must parse as a number from 0 to 255; empty or out-of-range
                // text makes Convert or FromArgb throw.
                Color cP = Color.FromArgb(Convert.ToInt16(Form1.Instance.txtColorPrimaryR.Text), Convert.ToInt16(Form1.Instance.txtColorPrimaryG.Text), Convert.ToInt16(Form1.Instance.txtColorPrimaryB.Text));
                Color cS = Color.FromArgb(Convert.ToInt16(Form1.Instance.txtColorSecondaryR.Text), Convert.ToInt16(Form1.Instance.txtColorSecondaryG.Text), Convert.ToInt16(Form1.Instance.txtColorSecondaryB.Text));
                // Width is a percentage of screen height, and the "0" prefix turns empty text into
                // 0: "2" on a 1080 screen gives 21.6, which rounds to 22.
                int Wp = Convert.ToInt16(Convert.ToDouble("0" + Form1.Instance.txtPrimaryBorderWidth.Text) / 100 * S_height);
                int Ws = Convert.ToInt16(Convert.ToDouble("0" + Form1.Instance.txtSecondaryBorderWidth.Text) / 100 * S_height);
                Pen pP = new Pen(cP, Wp);
                Pen pS = new Pen(cS, Ws);
                Rectangle rp,rs;

                if (!Form1.Instance.chk43Border.Checked)
                {
                    // A pen strokes centred on its outline, so insetting by half the width keeps
                    // the stroke on screen: Wp=22 on 1920 wide gives x=11 and width 1898, covering
                    // pixels 0 to 1920.
                    rp = new Rectangle(Wp / 2, Wp / 2, S_width - Wp, S_height - Wp);
                    rs = new Rectangle(Ws / 2, Ws / 2, S_width - Ws, S_height - Ws);
                    if (Form1.Instance.chkEnableSecondaryBorder.Checked)
                    {
                        // The primary frame moves inward by the full secondary width so it sits
                        // inside that stroke: Ws=10, Wp=22 give x=21 and width 1920-20-22=1878.
                        rp = new Rectangle(Ws + Wp / 2, Ws + Wp / 2, S_width-2*Ws - Wp, S_height-2*Ws - Wp);
                    }
                }
                else 
                {
                    if (!Form1.Instance.chkMednafenBorder.Checked)
                    {
                        //Center is 1.333
                        int BorderW = Convert.ToInt32(S_width / 8.0);
                        // Narrows the frames by BorderW on each side: 1920/8 = 240 leaves a
                        // 1440-wide centre, which is 4:3 of 1080.
                        rp = new Rectangle(Wp / 2 + BorderW, Wp / 2, S_width - Wp - 2 * BorderW, S_height - Wp);
                        rs = new Rectangle(Ws / 2 + BorderW, Ws / 2, S_width - Ws - 2 * BorderW, S_height - Ws);
                        if (Form1.Instance.chkEnableSecondaryBorder.Checked)
                        {
                            rp = new Rectangle(Ws + Wp / 2 + BorderW, Ws + Wp / 2, S_width - 2 * Ws - Wp - 2 * BorderW, S_height - 2 * Ws - Wp);
                        }
                    }
                    else
                    {
                        // A wider side margin: 1920/6.5 = 295.38 rounds to 295, leaving 1330 in
                        // the middle.
                        int BorderW = Convert.ToInt32(S_width / 6.5);
                        rp = new Rectangle(Wp / 2 + BorderW, Wp / 2, S_width - Wp - 2 * BorderW, S_height - Wp);
                        rs = new Rectangle(Ws / 2 + BorderW, Ws / 2, S_width - Ws - 2 * BorderW, S_height - Ws);
                        if (Form1.Instance.chkEnableSecondaryBorder.Checked)
                        {
                            rp = new Rectangle(Ws + Wp / 2 + BorderW, Ws + Wp / 2, S_width - 2 * Ws - Wp - 2 * BorderW, S_height - 2 * Ws - Wp);
                        }
                    }
                }




                using (Graphics gp = Graphics.FromImage(BorderBitmap))
                {
                    gp.DrawRectangle(pP, rp);
                    if (Form1.Instance.chkEnableSecondaryBorder.Checked)
                    {
                        gp.DrawRectangle(pS, rs);
                    }

                    // The side bars use the same BorderW as the frame rectangles above, so they
                    // fill exactly the area outside the narrowed frames.
                    if (Form1.Instance.chk43Border.Checked)
                    {
                        if (!Form1.Instance.chkMednafenBorder.Checked)
                        {
                            int BorderW = Convert.ToInt32(S_width / 8.0);
                            Rectangle sL = new Rectangle(0, 0, BorderW, S_height);
                            Rectangle sR = new Rectangle(S_width - BorderW, 0, BorderW, S_height);
                            SolidBrush bB = new SolidBrush(Color.Black);
                            gp.FillRectangle(bB, sL);
                            gp.FillRectangle(bB, sR);
                            bB.Dispose();
                        }
                        else
                        {
                            int BorderW = Convert.ToInt32(S_width / 6.5);
                            Rectangle sL = new Rectangle(0, 0, BorderW, S_height);
                            Rectangle sR = new Rectangle(S_width - BorderW, 0, BorderW, S_height);
                            SolidBrush bB = new SolidBrush(Color.Black);
                            gp.FillRectangle(bB, sL);
                            gp.FillRectangle(bB, sR);
                            bB.Dispose();
                        }
                    }


                    // The diagonals are drawn last so they lie on top of the frames and bars.
                    if (Form1.Instance.boolShowingCalibration==true)
                    {
                        Pen cal = new Pen(Color.Red, 3);
                        gp.DrawLine(cal, 0, 0, S_width, S_height);
                        gp.DrawLine(cal, 0, S_height, S_width, 0);
                        cal.Dispose();
                    }

                }
                pP.Dispose();
                pS.Dispose();

                // The bitmap is assigned here only when the primary border is on; the picture
                // branch below assigns it too.
                this.BackgroundImage = BorderBitmap;
            }

            if (Form1.Instance.chkShowBorderImage.Checked)
            {
                using (Graphics g = Graphics.FromImage(BorderBitmap))
                {
                    // Disposing the image right after drawing releases the lock that
                    // Image.FromFile keeps on the file. The picture is scaled over the full
                    // bitmap, covering any frame already drawn.
                    Image Img = Image.FromFile(Form1.Instance.txtBorderLocation.Text);
                    g.DrawImage(Img, 0, 0, S_width, S_height);
                    Img.Dispose();
                    this.BackgroundImage = BorderBitmap;
                }
            }
            // Full primary-screen size at the origin here; Border_Load then moves and resizes the
            // window to the selected monitor.
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.LimeGreen;
            this.TransparencyKey = Color.LimeGreen;
            TopMost = true;
            this.Location = new Point(0, 0);
           
            this.Size = new Size(S_width, S_height);
        }

        /// <summary>
        /// DrawBorder must run first because it sets Location and Size, which SetBounds then
        /// overrides.
        /// </summary>
        private void Border_Load(object sender, EventArgs e)
        {
            DrawBorder();
            StartPosition = FormStartPosition.Manual;
            Screen[] sc = Screen.AllScreens;
            string SelScreen = Form1.Instance.txtSelectMonitorForBorder.Text;
            // Empty text selects monitor 0; unparsable text leaves SelectedDisplay at 0 through
            // the empty catch.
            if (SelScreen == "")
            { SelScreen = "0"; }
            
            int SelectedDisplay = 0;
            try
            {
                SelectedDisplay = Convert.ToInt16(SelScreen);
            }
            catch
            {

            }
            // Out-of-range indices fall back to the first screen: "2" with two screens gives 3 >
            // 2, so 0 is used.
            if (SelectedDisplay < 0 || SelectedDisplay + 1 > sc.Length) { SelectedDisplay = 0; }
            Rectangle resolution = sc[SelectedDisplay].Bounds;
           
            this.SetBounds(resolution.X, resolution.Y, resolution.Width, resolution.Height);

        }

    }
}
