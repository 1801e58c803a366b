/*
 * Turns the four screen corners seen in a camera frame into an aim point and sends it to the gun
 * over a serial port, alongside the form's border, camera, preset and window controls.
 * GetXYPercentagesMatrix sorts the corners, picks an upright or rotated corner order and maps the
 * image centre into screen percentages. It also sets GangstaActive, which MoveMouse reads to
 * decide which axis takes the sight offset. MoveMouse applies the text-box ratios and offsets,
 * clamps to 0..100, scales to 0..32767 and writes a seven-byte packet framed by 0xAA and 0xBB,
 * then reads one status byte and answers button and calibration codes. Hotkeys reaching WndProc
 * drive ToggleBorder, which shows and hides Border windows through the state kept in BorderStatus,
 * and CloseDown releases the guns, server and MAME connections when the form closes.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Linq;
using TurboJpegWrapper;
using AForge.Video;
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Video.DirectShow;
using Lightgun.Properties;
using System.Collections.Generic;
using System.Diagnostics;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Maps the camera-image centre onto the screen quadrilateral and returns the aim point as
        /// X/Y percentages, where 0..100 is on screen. corners must hold at least four points; the
        /// corner variables are seeded from corners[0] and then overwritten. When the screen's top
        /// edge measures shorter than its left edge, the gun is taken to be held sideways and the
        /// corner order is rotated to match, unless sideways mode is off. Returns null if no
        /// sideways mode radio button is checked.
        /// </summary>
        public double[] GetXYPercentagesMatrix(List<AForge.IntPoint> corners, double CentreX, double CentreY, int CamWidth, int CamHeight)
        {
            // Every one of these four is overwritten below from OrderedByX, so only the four
            // points with the smallest X decide the result, and any extra points are ignored.
            AForge.IntPoint TopLeft = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint BottomLeft = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint TopRight = new AForge.IntPoint(corners[0].X, corners[0].Y);
            AForge.IntPoint BottomRight = new AForge.IntPoint(corners[0].X, corners[0].Y);

            // The two smallest-X points form the left edge and the other two the right edge, and
            // within each pair the smaller Y is the top, since image Y grows downward. Example:
            // (10,10),(100,12),(12,80),(98,85) sort to (10,10),(12,80),(98,85),(100,12), giving
            // TopLeft (10,10), BottomLeft (12,80), TopRight (100,12) and BottomRight (98,85).
            var OrderedByX = corners.OrderBy(o => o.X).ToList();
            // Equal Y values fall to the else branch, which makes the second point of the pair the
            // top one.
            if (OrderedByX[0].Y < OrderedByX[1].Y)
            {
                TopLeft.X = OrderedByX[0].X;
                TopLeft.Y = OrderedByX[0].Y;

                BottomLeft.X = OrderedByX[1].X;
                BottomLeft.Y = OrderedByX[1].Y;
            }
            else
            {
                TopLeft.X = OrderedByX[1].X;
                TopLeft.Y = OrderedByX[1].Y;

                BottomLeft.X = OrderedByX[0].X;
                BottomLeft.Y = OrderedByX[0].Y;
            }

            // Same split for the right pair, again sending a tie to the else branch.
            if (OrderedByX[2].Y < OrderedByX[3].Y)
            {
                TopRight.X = OrderedByX[2].X;
                TopRight.Y = OrderedByX[2].Y;

                BottomRight.X = OrderedByX[3].X;
                BottomRight.Y = OrderedByX[3].Y;
            }
            else
            {
                TopRight.X = OrderedByX[3].X;
                TopRight.Y = OrderedByX[3].Y;

                BottomRight.X = OrderedByX[2].X;
                BottomRight.Y = OrderedByX[2].Y;
            }

            List<AForge.IntPoint> testPoints = new List<AForge.IntPoint>();
            double[] result = null;
            // A wider-than-tall quad means the gun is held upright, and with sideways mode off
            // every quad is. Corners are passed clockwise from top-left, the order
            // TransformSinglePoint expects.
            if (DistanceBetweenTwoPoints(TopLeft, TopRight) > DistanceBetweenTwoPoints(TopLeft, BottomLeft) || radGangstaOff.Checked)
            {
                // For the example corners the top edge measures about 90 and the left edge about
                // 70, so this branch is taken.
                testPoints.Add(TopLeft);
                testPoints.Add(TopRight);
                testPoints.Add(BottomRight);
                testPoints.Add(BottomLeft);
                result = AForge.Imaging.Filters.BackwardQuadrilateralTransformation.TransformSinglePoint(testPoints, CentreX, CentreY, CamWidth, CamHeight);
                // Only upright frames record LastGangstaX/Y, so the auto sideways mode always
                // compares against the last upright aim point.
                LastGangstaX = result[0];
                LastGangstaY = result[1];

                // GangstaActive 0 marks an upright frame, 1 the right rotation and 2 the left.
                // Clearing boolPreviousFrameWasGangsta lets the next sideways frame choose its
                // rotation afresh in auto mode.
                boolPreviousFrameWasGangsta = false;
                GangstaActive = 0;
            }
            else
            {
                //Gangsta Bang Left/Right
                if (radGangstaRight.Checked)
                {
                    // Each corner moves one place earlier than in the upright order, so TopRight
                    // takes the top-left slot.
                    testPoints.Add(TopRight);
                    testPoints.Add(BottomRight);
                    testPoints.Add(BottomLeft);
                    testPoints.Add(TopLeft);
                    GangstaActive = 1;
                }
                if (radGangstaLeft.Checked)
                {
                    // Each corner moves one place later than in the upright order, so BottomLeft
                    // takes the top-left slot.
                    testPoints.Add(BottomLeft);
                    testPoints.Add(TopLeft);
                    testPoints.Add(TopRight);
                    testPoints.Add(BottomRight);
                    GangstaActive = 2;
                }
                //Smart gangsta bang, can revert
                if (radGangstaAuto.Checked)
                {
                    // Auto mode re-decides only on the first sideways frame after an upright one,
                    // and only if the last upright aim was strictly inside 0..100. On later
                    // sideways frames boolAutoGangstaRight keeps its value, so the rotation does
                    // not change while the gun stays tilted.
                    if (!boolPreviousFrameWasGangsta && (LastGangstaX > 0 && LastGangstaX < 100 && LastGangstaY > 0 && LastGangstaY < 100))
                    {
                        //Test both on the right
                        testPoints.Add(TopRight);
                        testPoints.Add(BottomRight);
                        testPoints.Add(BottomLeft);
                        testPoints.Add(TopLeft);
                        // Both rotations are mapped from the same centre so their results can be
                        // compared with the last upright aim. testPoints is cleared after each
                        // test so that the final four points below start from an empty list.
                        double[] resultTestRight = BackwardQuadrilateralTransformation.GetXYBack(testPoints, CentreX, CentreY, CamWidth, CamHeight);
                        testPoints.Clear();

                        //And on the left
                        testPoints.Add(BottomLeft);
                        testPoints.Add(TopLeft);
                        testPoints.Add(TopRight);
                        testPoints.Add(BottomRight);
                        double[] resultTestLeft = BackwardQuadrilateralTransformation.GetXYBack(testPoints, CentreX, CentreY, CamWidth, CamHeight);
                        testPoints.Clear();

                        // A choice is made only when the right rotation lands on screen; otherwise
                        // the earlier boolAutoGangstaRight stands.
                        if (resultTestRight[0] > 0 && resultTestRight[0] < 100 && resultTestRight[1] > 0 && resultTestRight[1] < 100)
                        {
                            // X is compared unless the last X lay in the 48..52 band, and then Y
                            // is used; if both lie in that band nothing changes. Example: last X
                            // 30, right gives 32, left gives 70, so the difference of 2 beats 40
                            // and the right rotation wins. Ties also go right.
                            if (!(LastGangstaX > 48 && LastGangstaX < 52))
                            {
                                if (Math.Abs(LastGangstaX - resultTestRight[0]) <= Math.Abs(LastGangstaX - resultTestLeft[0]))
                                {
                                    boolAutoGangstaRight = true;
                                }
                                else
                                {
                                    boolAutoGangstaRight = false;
                                }
                            }
                            else if (!(LastGangstaY > 48 && LastGangstaY < 52))
                            {
                                if (Math.Abs(LastGangstaY - resultTestRight[1]) <= Math.Abs(LastGangstaY - resultTestLeft[1]))
                                {
                                    boolAutoGangstaRight = true;
                                }
                                else
                                {
                                    boolAutoGangstaRight = false;
                                }
                            }
                        }
                    }
                    // The rotation comes from boolAutoGangstaRight, whether it was just decided or
                    // kept from an earlier frame.
                    if (boolAutoGangstaRight)
                    {
                        testPoints.Add(TopRight);
                        testPoints.Add(BottomRight);
                        testPoints.Add(BottomLeft);
                        testPoints.Add(TopLeft);
                        GangstaActive = 1;
                    }
                    else
                    {
                        testPoints.Add(BottomLeft);
                        testPoints.Add(TopLeft);
                        testPoints.Add(TopRight);
                        testPoints.Add(BottomRight);
                        GangstaActive = 2;
                    }
                }
                if (testPoints.Count == 4)
                {
                    result = BackwardQuadrilateralTransformation.GetXYBack(testPoints, CentreX, CentreY, CamWidth, CamHeight);
                }
                // This is set even when result is null, so auto mode will not re-decide until an
                // upright frame has been seen.
                boolPreviousFrameWasGangsta = true;
            }
            return result;
        }

        public double DistanceBetweenTwoPoints(AForge.IntPoint PointA, AForge.IntPoint PointB)
        {
            // The sum is computed in int, so very large coordinates would overflow. Camera pixel
            // values stay well within range.
            return Math.Sqrt(((PointA.X - PointB.X) * (PointA.X - PointB.X)) + ((PointA.Y - PointB.Y) * (PointA.Y - PointB.Y)));
        }

        private double FindRectangleArea(List<AForge.IntPoint> corners)
        {
            return 0;
        }

        /// <summary>
        /// Builds a position packet from aim percentages and writes it to ComPort, then handles at
        /// most one status byte that has arrived. Nothing happens while BlockComPort is set, and
        /// LastX/LastY change only when a packet was built.
        /// </summary>
        private void MoveMouse(double ShotRatioX, double ShotRatioY, bool ForceOffscreenReload)
        {
            

            if (!BlockComPort)
            {
                byte[] sendbytes = new byte[7];
                double ConfigXOffset = Convert.ToDouble(txtXOffset.Text);
                double ConfigYOffset = Convert.ToDouble(txtYOffset.Text);
                double ConfigXRatio = Convert.ToDouble(txtXRatio.Text);
                double ConfigYRatio = Convert.ToDouble(txtYRatio.Text);

                // Secondary border values stack on the primary ones: offsets add and ratios
                // multiply. Example: an X ratio of 0.75 with a border ratio of 0.9 gives 0.675.
                if (chkEnableSecondaryBorder.Checked && chkAutoAdjustAlignmentBorder.Checked)
                {
                    //Apply Secondary Border Configs
                    ConfigXOffset += Convert.ToDouble(txtXOffsetBorder.Text);
                    ConfigYOffset += Convert.ToDouble(txtYOffsetBorder.Text);
                    ConfigXRatio = ConfigXRatio * Convert.ToDouble(txtXRatioBorder.Text);
                    ConfigYRatio = ConfigYRatio * Convert.ToDouble(txtYRatioBorder.Text);
                }

                //Handle offsets
                ShotRatioX = ShotRatioX * ConfigXRatio;
                // Scaling comes before the offset, so the offset is in final percent. Example with
                // the aspect preset: 0 becomes 12.5, 50 stays 50, and 100 becomes 87.5.
                ShotRatioX = ShotRatioX + ConfigXOffset;

                ShotRatioY = ShotRatioY * ConfigYRatio;
                ShotRatioY = ShotRatioY + ConfigYOffset;

                // GangstaActive picks the axis. Upright frames subtract the offset from Y, while
                // sideways frames apply it to X, scaled by 3/4 with chk43Border or 9/16 otherwise.
                // The right rotation (1) subtracts and the left (2) adds. Example: an offset of 8
                // moves X by 6 or 4.5.
                if (chkEnableSightOffset.Checked)
                {
                    if (GangstaActive == 0)
                    {
                        if (chkEnableSightOffset.Checked)
                        {
                            ShotRatioY = ShotRatioY - Convert.ToDouble(txtYSightOffset.Text);
                        }
                    }
                    else if (GangstaActive == 1)
                    {
                        //X is on the long side, and y on the short side, for 16:9
                        if (chk43Border.Checked)
                        {
                            if (chkEnableSightOffset.Checked)
                            {
                                ShotRatioX = ShotRatioX - (Convert.ToDouble(txtYSightOffset.Text) * 3 / 4);
                            }
                        }
                        else
                        {
                            if (chkEnableSightOffset.Checked)
                            {
                                ShotRatioX = ShotRatioX - (Convert.ToDouble(txtYSightOffset.Text) * 9 / 16);
                            }
                        }
                    }
                    else
                    {
                        //Opposite sign!  X is on the long side, and y on the short side, for 16:9
                        if (chk43Border.Checked)
                        {
                            if (chkEnableSightOffset.Checked)
                            {
                                ShotRatioX = ShotRatioX + (Convert.ToDouble(txtYSightOffset.Text) * 3 / 4);
                            }
                        }
                        else
                        {
                            if (chkEnableSightOffset.Checked)
                            {
                                ShotRatioX = ShotRatioX + (Convert.ToDouble(txtYSightOffset.Text) * 9 / 16);
                            }
                        }
                    }
                }

                // A gun forced to the centre (ACE, BCE) points there until released (AUCE, BUCE).
                if (PipelineOwner == LorlevikLightgun.Owner.LightgunB ? ForceCenterPlayerB : ForceCenterPlayerA) { ShotRatioX = 50; ShotRatioY = 50; }

                //Validate
                if (ShotRatioX < 0) { ShotRatioX = 0; }
                // Clamping runs after the sight offset and the forced centre, so adjustments can
                // push an aim past an edge but the sent value stays within 0..100.
                if (ShotRatioX > 100) { ShotRatioX = 100; }
                if (ShotRatioY < 0) { ShotRatioY = 0; }
                if (ShotRatioY > 100) { ShotRatioY = 100; }

                //Scale
                int ShotMouseX = Convert.ToInt32((ShotRatioX / 100.0) * 32767);
                // Both axes map percent onto 0..32767, and Convert.ToInt32 rounds half to even.
                // Example: 50% gives 16383.5, which becomes 16384 and is later sent as high byte
                // 64 and low byte 0.
                int ShotMouseY = Convert.ToInt32((ShotRatioY / 100.0) * 32767);

                if (chkDuckHunt.Checked)
                {
                    // This compresses Y into 0..25231; the maximum 32767 × 0.77 rounds to 25231,
                    // which fits the Int16 conversion.
                    ShotMouseY = Convert.ToInt16(ShotMouseY * 0.77);
                }

                if (ForceOffscreenReload)
                {
                    LastShotWasOffscreen = true;
                    //Offscreen shot heading in, zero out the byte array, which will add an additional zero offscreen event to ensure reload
                }
                if (ForceOffscreenReload)
                {
                    // With chkNewOffscreen the packet is framed and carries zero coordinates.
                    // Without it, sendbytes stays all zero from allocation and seven zero bytes
                    // are written.
                    if (chkNewOffscreen.Checked)
                    {
                        sendbytes[0] = 0xAA;
                        sendbytes[1] = 40;
                        sendbytes[2] = 0;
                        sendbytes[3] = 0;
                        sendbytes[4] = 0;
                        sendbytes[5] = 0;
                        sendbytes[6] = 0xBB;
                    }
                }
                else
                {
                    sendbytes[0] = 0xAA;
                    sendbytes[1] = 40;
                    // Coordinates go high byte first. The largest value, 32767, splits into 127
                    // and 255, and clamping rules out negatives, so Convert.ToByte stays in range.
                    sendbytes[2] = Convert.ToByte(ShotMouseX / 256);
                    sendbytes[3] = Convert.ToByte(ShotMouseX % 256);
                    sendbytes[4] = Convert.ToByte(ShotMouseY / 256);
                    sendbytes[5] = Convert.ToByte(ShotMouseY % 256);
                    sendbytes[6] = 0xBB;
                }

                // The port is opened on demand. A failing Open throws out of the method, while a
                // failing Write is caught and ignored.
                if (!ComPort.IsOpen)
                {
                    ComPort.Open();
                }
                try
                {
                    ComPort.Write(sendbytes, 0, 7);
                }
                catch(Exception ex)
                {

                }

                //If firmware is not guaranteed to support this feature, send the old trigger values
                if (MainVersion <= 1 && MainVersionSub <= 5)
                {
                    // The same packet is written again with command byte 50 only when MainVersion
                    // is at most 1 and MainVersionSub at most 5. The 254 handler below tests the
                    // exact opposite, so a given version takes matching branches in both places.
                    sendbytes[1] = 50;
                    ComPort.Write(sendbytes, 0, 7);
                }

                //Read the input state
                if (ComPort.BytesToRead > 0)
                {
                    // One status byte is read per call. The payload bytes after 254 are read only
                    // if they have already arrived; after any code but 200, 201 or 254 the rest of
                    // the input is dropped.
                    int input = ComPort.ReadByte();

                    //NEW FIRMWARE: Start Button Press
                    if (input == 200)
                    {
                        // Bytes 2 and 4 are zero, and 0 and 6 frame a command-60 packet. Byte 3
                        // selects the action (100 for press, 109 for release), and byte 5 carries
                        // the button value.
                        byte[] sendbyte = new byte[7];
                        sendbyte[0] = 0xAA;
                        sendbyte[2] = 0;
                        sendbyte[4] = 0;
                        sendbyte[6] = 0xBB;

                        //Trigger-like mouse input
                        sendbyte[1] = 60;
                        sendbyte[3] = 100;
                        sendbyte[5] = 0;
                        ComPort.Write(sendbyte, 0, 7);


                        //Release up
                        sendbyte[3] = 109;
                        sendbyte[5] = 0;
                        ComPort.Write(sendbyte, 0, 7);
                    }

                    //Perform Calibration
                    if (input == 201)
                    {
                        // Code 201 also matches the next block, so calibration requests send the
                        // button packets as well.
                        boolPerformCalibration = true;
                    }

                    //Trigger or start calibration
                    if (input == 201 || input == 202)
                    {
                        // Two packets go out: action 100 with the trigger's button value, then
                        // action 109 with the pump action's value. Both combo boxes must hold a
                        // ButtonAssignment selection, or reading ButtonValue throws.
                        byte[] sendbyteB = new byte[7];
                        sendbyteB[0] = 0xAA;
                        sendbyteB[2] = 0;
                        sendbyteB[4] = 0;
                        sendbyteB[6] = 0xBB;

                        //Trigger-like mouse input
                        sendbyteB[1] = 60;
                        sendbyteB[3] = 100;
                        sendbyteB[5] = Convert.ToByte(((ButtonAssignment)cbButtonTrigger.SelectedItem).ButtonValue);
                        ComPort.Write(sendbyteB, 0, 7);

                        //Pump Action-like mouse input
                        sendbyteB[3] = 109;
                        sendbyteB[5] = Convert.ToByte(((ButtonAssignment)cbButtonPumpAction.SelectedItem).ButtonValue);
                        ComPort.Write(sendbyteB, 0, 7);
                    }


                    //Newer builds with button support
                    if (input == 254)
                    {
                        // Newer firmware sends three bytes after 254, and their arrival alone
                        // counts as a press. Older firmware sends eleven, where only a non-zero
                        // sum of the first ten counts and the eleventh is read and dropped. If too
                        // few bytes have arrived, none are read.
                        if (MainVersion > 1 || MainVersionSub > 5)
                        {
                            //New build with buttons past 253
                            if (ComPort.BytesToRead > 2)
                            {
                                int button1 = ComPort.ReadByte();
                                int button2 = ComPort.ReadByte();
                                int button3 = ComPort.ReadByte();
                                LastButtonPushed = DateTime.Now;
                            }
                        }
                        else
                        {
                            //Older engine build with custom button responses
                            if (ComPort.BytesToRead > 10)
                            {
                                int ab1 = ComPort.ReadByte();
                                int ab2 = ComPort.ReadByte();
                                int ab3 = ComPort.ReadByte();
                                int ab4 = ComPort.ReadByte();
                                int ab5 = ComPort.ReadByte();
                                int ab6 = ComPort.ReadByte();
                                int ab7 = ComPort.ReadByte();
                                int ab8 = ComPort.ReadByte();
                                int ab9 = ComPort.ReadByte();
                                int ab10 = ComPort.ReadByte();

                                int total = ab1 + ab2 + ab3 + ab4 + ab5 + ab6 + ab7 + ab8 + ab9 + ab10;

                                int ab11 = ComPort.ReadByte();
                                if (total > 0)
                                {
                                    LastButtonPushed = DateTime.Now;
                                }

                            }
                        }
                    }

                    //Catch first if start button pressed or calibration pressed
                    switch (input)
                    {
                        // For 200, 201 and 254, any remaining bytes are left for the next call.
                        // Every other code, including 202, drains the input buffer.
                        case 200:
                            break;
                        case 201:
                            break;
                        case 254:
                            break;
                        default:
                            //Not needed to read serial buffer, so clear it
                            while (ComPort.BytesToRead > 0)
                            {
                                int BufferRead = ComPort.ReadByte();
                            }
                            break;
                    }
                }

                // These hold the clamped percent from before the 0..32767 scaling and the Duck
                // Hunt compression.
                LastX = ShotRatioX;
                LastY = ShotRatioY;
            }
        }

        /// <summary>
        /// Example: Math.PI gives 180. DegreeToRadian is the inverse, so 90 gives Math.PI / 2.
        /// </summary>
        private double RadianToDegree(double Rad)
        {
            return (Rad * (180.0 / Math.PI));
        }

        private double DegreeToRadian(double Deg)
        {
            return (Deg / (180.0 / Math.PI));
        }

        /// <summary>
        /// Copies each AForge point into a System.Drawing.Point, keeping the count and order.
        /// </summary>
        System.Drawing.Point[] ToPointsArray(List<AForge.IntPoint> points)
        {
            Point[] drawingPoints = new Point[points.Count];

            for (int i = 0, n = points.Count; i < n; i++)
            {
                drawingPoints[i] = new Point(points[i].X, points[i].Y);
            }

            return drawingPoints;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The hotkey registered with id 0 on this window is released before CloseDown tears down
        /// the guns and streams.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            UnregisterHotKey(this.Handle, 0);
            CloseDown();
        }

        /// <summary>
        /// Each gun is disconnected in its own try, so one failure does not stop the rest. The
        /// server group and the MAME group sit in separate try blocks, so an error in one does not
        /// skip the other, and the request thread is aborted before server.Stop.
        /// </summary>
        private void CloseDown()
        {
            foreach (LorlevikLightgun lorlevikLightgun in listLightguns)
            {
                try { lorlevikLightgun.Disconnect(); }
                catch { }
            }

            try
            {
                if (server != null)
                {
                    requestProcessorThread.Abort();
                    server.Stop();
                }
                if (recoilServerStream != null)
                {
                    recoilServerStream.Close();
                }
            }
            catch
            {
            }
            try
            {
                if (streamMame != null)
                {
                    streamMame.Close();
                }
                if (clientMame != null)
                {
                    if (clientMame.Connected)
                    {
                        clientMame.Close();
                    }
                }
            }
            catch
            {
            }
        }

        private void tabConfig_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// btnResize and button1 switch between a 1000×600 window and a compact 340×450 one.
        /// </summary>
        private void btnResize_Click(object sender, EventArgs e)
        {
            this.Size = new Size(1000, 600);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Size = new Size(340, 450);
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void btnDuckHuntConfig_Click(object sender, EventArgs e)
        {
            //Set Config
            this.txtXOffset.Text = "00";
            this.txtXRatio.Text = "01";
            this.txtYOffset.Text = "00";
            this.txtYRatio.Text = "0.77";
        }

        /// <summary>
        /// Maps X 0..100 into 12.5..87.5, a 75% band centred on the screen where 50 stays 50. Y is
        /// untouched.
        /// </summary>
        private void btnConfigAspectRatio_Click(object sender, EventArgs e)
        {
            //Set Config
            txtXOffset.Text = "012.5";
            txtXRatio.Text = "0.75";
            txtYOffset.Text = "00";
            txtYRatio.Text = "01";
        }

        /// <summary>
        /// A ratio of 1 and an offset of 0 pass the percentages through unchanged.
        /// </summary>
        private void btnConfigReset_Click(object sender, EventArgs e)
        {
            //Set Config
            this.txtXOffset.Text = "00";
            this.txtXRatio.Text = "01";
            this.txtYOffset.Text = "00";
            this.txtYRatio.Text = "01";
        }

        /// <summary>
        /// Ratio 0.73 and offset 14 map X 0..100 onto 14..87, so a centre of 50 lands at 50.5.
        /// </summary>
        private void btnConfigWii_Click(object sender, EventArgs e)
        {
            //Set Config
            txtXOffset.Text = "014";
            txtXRatio.Text = "0.73";
            txtYOffset.Text = "00";
            txtYRatio.Text = "01";
        }



        private void btnStartSnesMini_Click(object sender, EventArgs e)
        {
            // The port name is built from the text field, so entering 3 gives Com3. A port opened
            // by an earlier click is closed first, so the new one can open.
            if (SnesCom != null) SnesCom.Close();
            SnesCom = new SerialPort("Com" + txtSnesCom.Text);
            SnesCom.BaudRate = 115200;
            SnesCom.Parity = Parity.None;
            SnesCom.Open();
        }

        private void btnSnesFire_Click(object sender, EventArgs e)
        {
            FireButtonPushed = true;
        }


        /// <summary>
        /// The zero-based index is stored, not the item text: the third entry writes 2, and a
        /// cleared selection writes -1.
        /// </summary>
        private void cbRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRes.Text = cbRes.SelectedIndex.ToString();
        }

        

        /// <summary>
        /// Only guns owned as LightgunA are read. If several match, the box ends up with the last
        /// one's value.
        /// </summary>
        private void btnGetExposure_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lorlevikLightgun in listLightguns)
            {
                if (lorlevikLightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                {
                    lorlevikLightgun.GetCameraExposure();
                    txtExposure.Text = lorlevikLightgun.stringCameraExposure;
                }
            }
        }

        /// <summary>
        /// Reads the exposure from videoSource1 directly rather than through a LorlevikLightgun,
        /// and discards the returned control flags.
        /// </summary>
        private void GetCameraExposure()
        {
            int exposure;
            CameraControlFlags cameraControl;
            videoSource1.GetCameraProperty(CameraControlProperty.Exposure, out exposure, out cameraControl);
            txtExposure.Text = exposure.ToString();
        }

        /// <summary>
        /// stringCameraExposure receives the raw box text before SetCameraExposure is called on the
        /// same gun.
        /// </summary>
        private void btnSetExposure_Click(object sender, EventArgs e)
        {
            foreach (LorlevikLightgun lorlevikLightgun in listLightguns)
            {
                if (lorlevikLightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                {
                    lorlevikLightgun.stringCameraExposure = txtExposure.Text;
                    lorlevikLightgun.SetCameraExposure();
                }
            }
        }

        /// <summary>
        /// The exposure depends on the last character of the selected camera name: a, A, B, C, D or
        /// E gives -9, and anything else gives -7, both with the Auto flag. Example: a name ending
        /// in C gets -9. An empty name makes Substring throw.
        /// </summary>
        private void ResetCameraExposureNoDelay()
        {
            string cameraName = this.camera1Combo.SelectedItem.ToString();
            //Set exposure to minimum to take advantage of camera persistent image 
            if (cameraName.Substring(cameraName.Length - 1, 1) != "a" && cameraName.Substring(cameraName.Length - 1, 1) != "A" && cameraName.Substring(cameraName.Length - 1, 1) != "B"
                && cameraName.Substring(cameraName.Length - 1, 1) != "C" && cameraName.Substring(cameraName.Length - 1, 1) != "D" && cameraName.Substring(cameraName.Length - 1, 1) != "E")
            {
                videoSource1.SetCameraProperty(CameraControlProperty.Exposure, -7, CameraControlFlags.Auto);
            }
            else { videoSource1.SetCameraProperty(CameraControlProperty.Exposure, -9, CameraControlFlags.Auto); }
            
        }

        /// <summary>
        /// Makes the same choice as ResetCameraExposureNoDelay, then blocks the calling thread for
        /// ResetExposureDuration.
        /// </summary>
        private void ResetCameraExposure()
        {
            string cameraName = this.camera1Combo.SelectedItem.ToString();
            //Set exposure to minimum to take advantage of camera persistent image 
            if (cameraName.Substring(cameraName.Length - 1, 1) != "a" && cameraName.Substring(cameraName.Length - 1, 1) != "A" && cameraName.Substring(cameraName.Length - 1, 1) != "B"
                && cameraName.Substring(cameraName.Length - 1, 1) != "C" && cameraName.Substring(cameraName.Length - 1, 1) != "D" && cameraName.Substring(cameraName.Length - 1, 1) != "E")
            {
                videoSource1.SetCameraProperty(CameraControlProperty.Exposure, -7, CameraControlFlags.Auto);
            }
            else { videoSource1.SetCameraProperty(CameraControlProperty.Exposure, -9, CameraControlFlags.Auto); }
            //Pause to force adaptation to lower level
            System.Threading.Thread.Sleep(ResetExposureDuration);

        }

        private void GetCameraRoll()
        {
            int Roll;
            CameraControlFlags cameraControl;
            videoSource1.GetCameraProperty(CameraControlProperty.Roll, out Roll, out cameraControl);
        }

        /// <summary>
        /// Roll is written as 3 when JPEG frames are used and 1 otherwise, with the Manual flag.
        /// </summary>
        private void SetCameraRoll()
        {
            int Setting = 3;
            if (!UseJpegFrames)
            {
                Setting = 1;
            }
            videoSource1.SetCameraProperty(CameraControlProperty.Roll, Setting, CameraControlFlags.Manual);
        }

        /// <summary>
        /// BorderStatus moves between 0 (hidden), 1 (first border) and 2 (4:3 border with
        /// chk43Border set). From 0 the next state is 1, or 2 when chkForce43Border is checked.
        /// From 1 it is 2 if chkCycle43Border is checked, otherwise 0. From 2 it returns to 0, with
        /// chk43Border reset to match chkForce43Border. Any other value changes nothing.
        /// </summary>
        private void ToggleBorder()
        {
            if (BorderStatus == 0)
            {
                //Change to 16:9 border
                BorderShown = true;
                BorderStatus = 1;
                if (chkForce43Border.Checked)
                {
                    BorderStatus = 2;
                    chk43Border.Checked = true;
                }
                ShowBorder();
            }
            else
            {
                if (BorderStatus == 1)
                {
                    //Hide the 16:9 border and try new border
                    if (chkCycle43Border.Checked)
                    {
                        BorderStatus = 2;
                        chk43Border.Checked = true;
                        // The old border is closed before the new one is shown, because ShowBorder
                        // replaces bord and HideBorder closes only the current one.
                        HideBorder();
                        ShowBorder();
                    }
                    else
                    {
                        BorderStatus = 0;
                        BorderShown = false;
                        HideBorder();
                    }
                }
                else
                {
                    //Hide the 4:3 border and give up
                    if (BorderStatus == 2)
                    {
                        BorderStatus = 0;
                        if (chkForce43Border.Checked)
                        {
                            chk43Border.Checked = true;
                        }
                        else
                        {
                            chk43Border.Checked = false;
                        }
                        HideBorder();
                        BorderStatus = 0;
                        BorderShown = false;
                    }
                }
            }
        }

        private void btnShowBorder_Click(object sender, EventArgs e)
        {
            ToggleBorder();
        }

        /// <summary>
        /// 0x0312 is the Win32 WM_HOTKEY message. The key sits in the high word of LParam and the
        /// registration id in WParam, and base.WndProc runs first for every message.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == 0x0312)
            {
                Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);
                int id = m.WParam.ToInt32();

                // With MarkPlac set, the id is ignored and the key decides: Q sets
                // ForceCalibration, W sets ForceCalibrationB, and any other hotkey toggles the
                // border.
                if (MarkPlac)
                {
                    if (key == Keys.Q)
                    {
                        ForceCalibration = 1;
                    }
                    if (key == Keys.W)
                    {
                        ForceCalibrationB = 1;
                    }
                    if (key != Keys.Q && key != Keys.W)
                    {
                        ToggleBorder();
                    }
                }
                else
                {
                    if (id == 0)
                    {
                        ToggleBorder();
                    }
                    if (id == 1)
                    {
                        // Id 1 shows the border for calibration without changing BorderStatus.
                        // The cross is drawn while this border loads; later borders draw none.
                        boolShowingCalibration = true;
                        ShowBorder();
                        boolShowingCalibration = false;
                    }
                }
            }

        }

        /// <summary>
        /// Each call creates a new Border and stores it in bord, so a window still open from an
        /// earlier call can no longer be reached through bord.
        /// </summary>
        private void ShowBorder()
        {
            BorderShown = true;
            bord = new Border();

            bord.Show();
            if (chkHideTaskbar.Checked)
            {
                // taskbarHwnd is hidden with 0 (SW_HIDE) while the border is up, and shown again with 1
                // in HideBorder.
                ShowWindow(taskbarHwnd, 0);
            }
        }

        /// <summary>
        /// Closes whichever Border bord currently holds and restores the taskbar if chkHideTaskbar
        /// is checked.
        /// </summary>
        private void HideBorder()
        {
            bord.Close();
            BorderShown = false;
            if (chkHideTaskbar.Checked)
            {
                ShowWindow(taskbarHwnd, 1);
            }
        }


        /// <summary>
        /// Each channel is written as decimal text in 0..255, and the button background shows the
        /// chosen colour.
        /// </summary>
        private void btnShowColorPickerPrimary_Click(object sender, EventArgs e)
        {
            ColorDialog colorbox = new ColorDialog();
            // A cancelled dialog keeps the previous colour.
            if (colorbox.ShowDialog() != DialogResult.OK) return;
            this.txtColorPrimaryR.Text = colorbox.Color.R.ToString();
            this.txtColorPrimaryG.Text = colorbox.Color.G.ToString();
            this.txtColorPrimaryB.Text = colorbox.Color.B.ToString();
            this.btnShowColorPickerPrimary.BackColor = colorbox.Color;
        }

        private void btnShowColorPickerSecondary_Click(object sender, EventArgs e)
        {
            ColorDialog colorbox = new ColorDialog();
            if (colorbox.ShowDialog() != DialogResult.OK) return;
            this.txtColorSecondaryR.Text = colorbox.Color.R.ToString();
            this.txtColorSecondaryG.Text = colorbox.Color.G.ToString();
            this.txtColorSecondaryB.Text = colorbox.Color.B.ToString();
            this.btnShowColorPickerSecondary.BackColor = colorbox.Color;
        }

        private void lblFile_Click(object sender, EventArgs e)
        {

        }

        private void btnChangeTemplate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// AutoAdjustBorderOffsets runs on both checking and unchecking. Unchecking leaves
        /// chkShowPrimaryBorder as it is.
        /// </summary>
        private void chkEnableSecondaryBorder_CheckedChanged(object sender, EventArgs e)
        {
            //Automatically select primary border if user enables the secondary border
            if (chkEnableSecondaryBorder.Checked)
            {
                chkShowPrimaryBorder.Checked = true;
            }
            AutoAdjustBorderOffsets();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillProcessComboBox();
        }

        /// <summary>
        /// There is one entry per running process, so a program with several instances appears
        /// several times.
        /// </summary>
        private void FillProcessComboBox()
        {
            //List ordered alphabetically
            var allProcesses = Process.GetProcesses().OrderBy(p => p.ProcessName).ToList();
            cbProcess.Items.Clear();
            foreach (Process process in allProcesses)
            {
                cbProcess.Items.Add(process.ProcessName);
            }
        }

        /// <summary>
        /// Takes the first process whose name matches txtProcess, given without extension; if none
        /// is found, nothing changes. The window loses its WS_BORDER style bit and is placed inset
        /// by txtBorderOffset on every side of the primary screen. Example: 1920×1080 with offset
        /// 20 gives position (20,20) and size 1880×1040.
        /// </summary>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            Screen currentScreen = Screen.PrimaryScreen;
            var currentScreenWidth = currentScreen.Bounds.Width;
            var currentScreenHeight = currentScreen.Bounds.Height;

            Process[] proc = Process.GetProcessesByName(txtProcess.Text);
            Process targetMame = proc.FirstOrDefault();
            if (targetMame != null)
            {
                var mameWindowHandle = targetMame.MainWindowHandle;

                int mameWindowStyle = GetWindowLong(mameWindowHandle, GWL_STYLE);
                SetWindowLong(mameWindowHandle, GWL_STYLE, mameWindowStyle & ~(WS_BORDER));

                int offset = Convert.ToInt32(txtBorderOffset.Text);
                SetWindowPos(mameWindowHandle, 0, offset, offset, (currentScreenWidth - (offset * 2)), (currentScreenHeight - (offset * 2)), 4);
            }
        }

        /// <summary>
        /// The null check skips a cleared selection, leaving txtProcess unchanged.
        /// </summary>
        private void cbProcess_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProcess.SelectedItem != null)
            {
                txtProcess.Text = cbProcess.SelectedItem.ToString();
            }
        }
    }
}
