/*
 * Turns one camera frame into a lightgun aim point. It finds the largest four-cornered convex blob
 * of the configured colour, treats it as the screen border, and converts where the crosshair falls
 * inside it into X/Y percentages for MoveMouse. ProcessImageNew reads its settings from the form's
 * controls and gets 24-bit pixels either straight from the caller's buffer or by decoding a JPEG.
 * It hands them, with a half-size 8-bit image, to FilterImage1, and AForge's BlobCounter and
 * SimpleShapeChecker then search that image. The chosen quad can be refined at full resolution
 * with CheckAPixel, and WorkOutCentreOfQuad puts its corners in a fixed order before calling
 * QuadrilateralTransformation. Form fields carry state between frames: the last search window
 * (Last*Found with GotNewLastReadings), the calibration measured for the next calibration request,
 * the anti-jitter queues and the frame-time queue.
 */
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Math.Geometry;
using AForge.Video;
using AForge.Video.DirectShow;
using ArduinoUploader;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TurboJpegWrapper;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles one frame. RawFrame points at BufferLength bytes: packed 24-bit BGR rows of
        /// CamWidth × 3 bytes when UseJpegFrames is off, otherwise a JPEG. Besides moving the
        /// mouse, it can rewrite the calibration boxes, the profile config and the gun's stored
        /// calibration. It also leaves the search window for the next frame in the Last*Found
        /// fields. Once the mask is built, CamWidth and CamHeight are halved to match the blob
        /// coordinates.
        /// </summary>
        private void ProcessImageNew(System.IntPtr RawFrame, int BufferLength, int CamWidth, int CamHeight)
        {
            // bmWidth and bmHeight keep the full frame size, because CamWidth and CamHeight are
            // halved later; the bitmap lock and the preview overlay rely on the full values.
            int bmWidth = CamWidth;
            int bmHeight = CamHeight;
            // Start time for the per-frame processing time that is averaged into lblLastFrameA at
            // the end.
            DateTime dtStartTime = DateTime.Now;

            double AdjustX = 0;
            double AdjustY = 0;
            if (txtAdjustX.Text != "") { AdjustX = Convert.ToDouble(txtAdjustX.Text); }
            if (txtAdjustY.Text != "") { AdjustY = Convert.ToDouble(txtAdjustY.Text); }
            // txtAdjustX/Y are player A's calibration; player B's gun keeps its own.
            if (PipelineOwner == LorlevikLightgun.Owner.LightgunB) { AdjustX = PipelineGun.CalibrationX; AdjustY = PipelineGun.CalibrationY; }
            // A calibration request is handled once, at the start of the gun's next frame, using
            // the NewCalibrationX/Y that its previous frame computed.
            if (TakeForcedCalibration()) boolPerformCalibration = true;
            if (boolPerformCalibration)
            {
                // Cleared before the range check, so a request is spent even when the measured
                // calibration is rejected.
                boolPerformCalibration = false;
                // Only offsets strictly within ±20 percent on both axes are accepted. For example,
                // 25 on X discards the whole request, and AdjustX/Y keep their earlier values for
                // this frame.
                if (this.NewCalibrationX > -20 && this.NewCalibrationX < 20 && this.NewCalibrationY > -20 && this.NewCalibrationY < 20)
                {
                    // Do Calibration.

                    AdjustX = Math.Round(this.NewCalibrationX, 2, MidpointRounding.ToEven); // 1.2 => 1.2
                    AdjustY = Math.Round(this.NewCalibrationY, 2, MidpointRounding.ToEven); // 1.2 => 1.2
                    // The rounded values as text feed both the text boxes and the profile
                    // settings, so what is shown and what is saved are the same strings.
                    string CalibrationX = AdjustX.ToString();
                    string CalibrationY = AdjustY.ToString();

                    // This frame already uses the rounded calibration; player B's gun keeps it, and
                    // player A's boxes show it once the form's thread runs (frames come on the
                    // camera's thread).
                    if (PipelineOwner == LorlevikLightgun.Owner.LightgunB) { PipelineGun.CalibrationX = AdjustX; PipelineGun.CalibrationY = AdjustY; }
                    else BeginInvoke(new Action(() => { txtAdjustX.Text = CalibrationX; txtAdjustY.Text = CalibrationY; }));

                    // Only player A's calibration goes to the profile; player B's stays on
                    // PipelineGun. The appSettings keys txtAdjustX and txtAdjustY must already
                    // exist, and Save with Modified writes back only the changed settings.
                    if (chkAutosaveCalibration.Checked && PipelineOwner != LorlevikLightgun.Owner.LightgunB)
                    {
                        System.Configuration.Configuration configuration = ProfileConfig;
                        configuration.AppSettings.Settings["txtAdjustX"].Value = CalibrationX;
                        configuration.AppSettings.Settings["txtAdjustY"].Value = CalibrationY;
                        configuration.Save(ConfigurationSaveMode.Modified);
                    }
                    // Unlike the profile save, this runs for either player and writes to ComPort.
                    // Each axis goes as a seven-byte message. Its first and last bytes stay fixed,
                    // byte 1 selects the axis (106 for X, 107 for Y), bytes 2 and 3 carry the
                    // value high byte first, and bytes 4 and 5 stay zero.
                    if (chkAutosaveCalibrationOnLightgun.Checked)
                    {
                        byte[] value = new byte[7];
                        value[0] = 170;
                        value[1] = 0;
                        value[2] = 0;
                        value[3] = 0;
                        value[4] = 0;
                        value[5] = 0;
                        value[6] = 187;

                        // The value is scaled to hundredths and offset by 10000, so the accepted
                        // ±20 range becomes 8000 to 12000, always positive and within two bytes.
                        // For example, 1.25 gives 10125, sent as 39 (10125 / 256 rounded down) and
                        // 141 (10125 − 39 × 256). Likewise −3.5 gives 9650, sent as 37 and 178.
                        double dblAdjustX = AdjustX;
                        double dblAdjustY = AdjustY;
                        dblAdjustX = dblAdjustX * 100;
                        dblAdjustY = dblAdjustY * 100;
                        dblAdjustX = dblAdjustX + 10000;
                        dblAdjustY = dblAdjustY + 10000;

                        value[1] = 106;
                        value[2] = System.Convert.ToByte(Math.Floor(dblAdjustX / 256));
                        value[3] = System.Convert.ToByte(dblAdjustX % 256);
                        // Each write is followed by a 100 ms wait, and at most one reply byte is
                        // read and discarded. Saving both axes therefore holds this frame's
                        // processing for about 200 ms.
                        ComPort.Write(value, 0, 7);
                        Thread.Sleep(100);
                        if (ComPort.BytesToRead > 0) { ComPort.ReadByte(); }

                        value[1] = 107;
                        value[2] = System.Convert.ToByte(Math.Floor(dblAdjustY / 256));
                        value[3] = System.Convert.ToByte(dblAdjustY % 256);
                        ComPort.Write(value, 0, 7);
                        Thread.Sleep(100);
                        if (ComPort.BytesToRead > 0) { ComPort.ReadByte(); }
                    }
                }
            }

            // The leading "0" lets an empty box parse as 0 and leaves a number such as "12"
            // unchanged; Int16 parsing throws on text that is not a whole number.
            ColourSearchRed = Convert.ToInt16("0" + this.txtColorPrimaryR.Text);
            ColourSearchGreen = Convert.ToInt16("0" + this.txtColorPrimaryG.Text);
            ColourSearchBlue = Convert.ToInt16("0" + this.txtColorPrimaryB.Text);



            // These boxes get no leading "0", so each must hold a whole number. CheckAPixel
            // accepts a pixel only if at least one channel is above its value here.
            MinBrightnessB = Convert.ToInt16(this.txtBlueTo.Text);
            MinBrightnessG = Convert.ToInt16(this.txtGreenTo.Text);
            MinBrightnessR = Convert.ToInt16(this.txtRedTo.Text);


            // The squared radius lets colour tests compare squared RGB distances without a square
            // root; a radius of 40 gives 1600.
            FilterRadius = Convert.ToInt16("0" + this.txtFilterRadius.Text);
            FilterRadiusSquared = FilterRadius * FilterRadius;



            // Set when the chosen quad passes the range check; if it stays false, the offscreen
            // options below fire.
            var boolFoundAGun = false;



            // Where the half-resolution window image is drawn in the preview; it stays at 0,0 when
            // the whole frame is scanned.
            int StartX = 0;
            int StartY = 0;

            // By default the whole frame is scanned at full resolution while the mask is half size
            // in each direction, e.g. 640×480 scanned into a 320×240 mask.
            int scanWidth = CamWidth;
            int scanHeight = CamHeight;

            int scanLeft = 0;
            int scanTop = 0;

            int grayWidth = CamWidth / 2;
            int grayHeight = CamHeight / 2;

            // The stored window is in half-resolution units, so the full-resolution scan rectangle
            // doubles it while the mask takes its size as it is. For example, a stored window at
            // 100,50 of 120×90 scans the rectangle 200,100 of 240×180 into a 120×90 mask. The
            // window is used only when window reduction is on and the previous frame produced a
            // usable one.
            if (boolReduceWindow && GotNewLastReadings)
            {
                scanWidth = LastWidthFound * 2;
                scanHeight = LastHeightFound * 2;
                scanLeft = LastLeftSideFound * 2;
                scanTop = LastTopSideFound * 2;

                grayWidth = LastWidthFound;
                grayHeight = LastHeightFound;

                StartX = LastLeftSideFound;
                StartY = LastTopSideFound;
            }

            BitmapData bmData;


            // For raw frames this descriptor is filled in by hand around the caller's buffer, with
            // exactly three bytes per pixel per row, and is never locked or unlocked. Its Scan0
            // stays at the frame's top-left even when a window is scanned, whereas the JPEG paths
            // lock only the window.
            bmData = new BitmapData();
            bmData.Width = bmWidth;
            bmData.Height = bmHeight;
            bmData.Stride = bmWidth * 3;

            // Holds the decoded frame for the JPEG paths; it stays null for raw frames, which are
            // read in place.
            Bitmap bmpImageReceived = null;

            if (!UseJpegFrames)
            {
                bmData.Scan0 = RawFrame;
            }
            else
            {
                if (UseTurboJpeg)
                {
                    bmpImageReceived = new Bitmap(bmWidth, bmHeight, PixelFormat.Format24bppRgb);
                    bmData = bmpImageReceived.LockBits(new System.Drawing.Rectangle(0, 0, bmWidth, bmHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                    // The TurboJpeg initializer and a new decompressor are set up on every frame, and
                    // the decompressor is released once the frame is decoded.
                    TJInitializer.Initialize(null, null);
                    TJDecompressor tjd = new TJDecompressor();
                    // Decoded as BGR, which is the byte order of GDI+ 24bpp bitmaps and the order
                    // CheckAPixel reads; FASTDCT trades some decode accuracy for speed.
                    byte[] nativeNonProgressiveFrameData = tjd.Decompress(RawFrame, (ulong)BufferLength, TJPixelFormats.TJPF_BGR, TJFlags.FASTDCT).Data;
                    tjd.Dispose();
                    // The decoded bytes are written from Scan0 onward in one block.
                    Marshal.Copy(nativeNonProgressiveFrameData, 0, bmData.Scan0, nativeNonProgressiveFrameData.Length);
                    bmpImageReceived.UnlockBits(bmData);
                    // The whole-frame lock is swapped for one on the scan rectangle, so
                    // bmData.Scan0 ends up at the window's top-left corner, as in the GDI+ path.
                    bmData = bmpImageReceived.LockBits(new System.Drawing.Rectangle(scanLeft, scanTop, scanWidth, scanHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                }
                else
                {
                    // In this path GDI+ does the decoding: the JPEG bytes are copied into a
                    // managed array and a MemoryStream, and the Bitmap is built from the stream.
                    // Locking with Format24bppRgb yields 24-bit pixels whatever format the decoder
                    // produced, again for the scan rectangle only.
                    byte[] srcData = new byte[BufferLength];
                    Marshal.Copy(RawFrame, srcData, 0, BufferLength);
                    var ms = new MemoryStream(BufferLength);
                    ms.Write(srcData, 0, BufferLength);
                    bmpImageReceived = new Bitmap(ms);
                    bmData = bmpImageReceived.LockBits(new System.Drawing.Rectangle(scanLeft, scanTop, scanWidth, scanHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                }
            }



            // Half-size 8-bit mask that FilterImage1 fills and BlobCounter reads. It stays locked
            // until the blobs are extracted and is then reused for the preview.
            Bitmap grayImage = new Bitmap(grayWidth, grayHeight, PixelFormat.Format8bppIndexed);

            BitmapData bmDataCroppedGrayImage = grayImage.LockBits(new System.Drawing.Rectangle(0, 0, grayImage.Width, grayImage.Height), ImageLockMode.ReadWrite, grayImage.PixelFormat);



            // Colour Finding and filtering in this one function...
            FilterImage1(ref bmData, ref bmDataCroppedGrayImage, scanLeft, scanTop, scanWidth, scanHeight);

            // Halved here so that the crosshair, calibration and window values below share the
            // mask's half-resolution coordinates; bmWidth and bmHeight still hold the full size.
            CamWidth = CamWidth / 2;
            CamHeight = CamHeight / 2;



            BlobCounter blobCounter = new BlobCounter();

            blobCounter.FilterBlobs = true;



            // The minimum blob size follows bmData's width (the whole frame for raw frames, the
            // scan window for JPEG ones). Wide frames need a 30-pixel border blob, smaller ones 15.
            if (bmData.Width > 600)
            {
                blobCounter.MinHeight = 30;
                blobCounter.MinWidth = 30;
            }
            else
            {
                // talking in 320x240 now
                blobCounter.MinHeight = 15;
                blobCounter.MinWidth = 15;
            }


            // In coupled mode a blob is dropped only when it is below both the width and the
            // height limit, so a long thin shape still survives.
            blobCounter.CoupledSizeFiltering = true;


            blobCounter.ProcessImage(bmDataCroppedGrayImage);
            // The blob list, and the edge points fetched later, come from the counter's own data,
            // so the mask can be unlocked right after.
            Blob[] blobs = blobCounter.GetObjectsInformation();
            grayImage.UnlockBits(bmDataCroppedGrayImage);




            SimpleShapeChecker shapeChecker = new SimpleShapeChecker();

            // First pass: among four-cornered convex blobs that pass the optional aim filter,
            // remember the index of the one with the largest bounding box. On a tie the earlier
            // blob is kept, because the comparison is strict.
            double HighestAreaFromAll = 0;
            int HighestID = -1;
            for (int i = 0; i < blobs.Length; i++)
            {
                List<IntPoint> edgePoints = blobCounter.GetBlobsEdgePoints(blobs[i]);
                List<IntPoint> corners;

                if (shapeChecker.IsConvexPolygon(edgePoints, out corners))
                {
                    if (corners.Count == 4)
                    {

                        bool boolMatched = true;
                        // With this option, a quad counts only if the crosshair falls inside it: 0
                        // to 100 percent across, and OffsetY to 100 + OffsetY down when the sight
                        // offset is enabled.
                        if (chkOnlyMatchWherePointing.Checked)
                        {
                            // Crosshair in half-resolution pixels: the centre plus the calibration
                            // as a percentage of the size. With a 320-wide mask and AdjustX 2.5 it
                            // sits at 160 + 8 = 168.
                            double crossHairX = CamWidth / 2 + ((AdjustX / 100.0f) * CamWidth);
                            double crossHairY = CamHeight / 2 + ((AdjustY / 100.0f) * CamHeight);

                            // Inside a reduced window the corners are relative to the window, so
                            // the stored half-resolution offset moves them to whole-frame
                            // coordinates before the test. This changes only this pass's corner
                            // list; the second pass computes its own.
                            if (boolReduceWindow && GotNewLastReadings)
                            {
                                for (int i1 = 0; i1 < corners.Count; i1++)
                                {
                                    corners[i1] = new IntPoint(corners[i1].X + LastLeftSideFound, corners[i1].Y + LastTopSideFound);
                                }
                                double[] ResultsPercentages = GetXYPercentagesMatrix(corners, crossHairX, crossHairY, CamWidth, CamHeight);

                                if (ResultsPercentages[0] < 0)
                                    boolMatched = false;
                                if (ResultsPercentages[0] > 100)
                                    boolMatched = false;

                                // The sight offset text is parsed even when the option is off, so
                                // the box must hold a number whenever this filter runs.
                                double OffsetY = Convert.ToDouble(txtYSightOffset.Text);
                                if (!chkEnableSightOffset.Checked)
                                {
                                    OffsetY = 0;
                                }
                                if (ResultsPercentages[1] < 0 + OffsetY)
                                    boolMatched = false;
                                if (ResultsPercentages[1] > 100 + OffsetY)
                                    boolMatched = false;

                            }
                            else
                            {

                                // Without a window, the corners already use whole-frame
                                // half-resolution coordinates.
                                double[] ResultsPercentages = GetXYPercentagesMatrix(corners, crossHairX, crossHairY, CamWidth, CamHeight);

                                if (ResultsPercentages[0] < 0)
                                    boolMatched = false;
                                if (ResultsPercentages[0] > 100)
                                    boolMatched = false;

                                double OffsetY = Convert.ToDouble(txtYSightOffset.Text);
                                if (!chkEnableSightOffset.Checked)
                                {
                                    OffsetY = 0;
                                }
                                if (ResultsPercentages[1] < 0 + OffsetY)
                                    boolMatched = false;
                                if (ResultsPercentages[1] > 100 + OffsetY)
                                    boolMatched = false;
                            }
                        }



                        if (boolMatched)
                        {

                            // The area is the bounding box of the four corners, taken from the
                            // spread of the sorted X and Y values. Corners with X of 10, 12, 200,
                            // 205 and Y of 20, 22, 150, 152 give 195 × 132 = 25740.
                            var OrderedList = (from o in corners
                                               orderby o.X
                                               select o).ToList();

                            double TotalX = OrderedList[3].X - OrderedList[0].X;
                            var OrderedList2 = (from o in corners
                                                orderby o.Y
                                                select o).ToList();

                            double TotalY = OrderedList2[3].Y - OrderedList2[0].Y;

                            double ThisArea = Math.Abs(TotalX * TotalY);
                            if (ThisArea > HighestAreaFromAll)
                            {
                                HighestAreaFromAll = ThisArea;
                                HighestID = i;
                            }
                        }
                    }
                }
            }

            // Stays null unless the rectangle preview is on and a quad is chosen; the overlay
            // checks for null before filling it.
            System.Drawing.Point[] pointsN = null;// temporary scope
            var BoolFoundOne = false;
            // Becomes true only if this frame yields a usable window; at the end it decides
            // whether the next frame scans a window or the whole frame.
            bool boolGotWindowReduction = false;
            // When nothing matched in the first pass, HighestID stays -1 and no blob is processed.
            for (int i = 0, n = blobs.Length; i < n; i++)
            {
                // Second pass: only the chosen index is processed, and its corners are extracted
                // again because the first pass kept none.
                if (i == HighestID)
                {
                    List<IntPoint> edgePoints = blobCounter.GetBlobsEdgePoints(blobs[i]);
                    List<IntPoint> corners;

                    if (shapeChecker.IsConvexPolygon(edgePoints, out corners))
                    {
                        if (corners.Count == 4)
                        {

                            if (chkShowRectangle.Checked)
                            {
                                // The preview polygon is drawn on a half-size overlay, so
                                // window-relative corners are shifted by the stored
                                // half-resolution offset.
                                pointsN = ToPointsArray(corners);
                                if (boolReduceWindow && GotNewLastReadings)
                                {
                                    // rate this area
                                    for (int i2 = 0; i2 < pointsN.Length; i2++)
                                    {
                                        pointsN[i2].X = pointsN[i2].X + LastLeftSideFound;
                                        pointsN[i2].Y = pointsN[i2].Y + LastTopSideFound;
                                    }
                                }
                            }

                            // Find the top left furthest point TLFP and the bottom right furthest point BRFP.
                            double BRFP = Math.Sqrt(corners[0].X * corners[0].X + corners[0].Y * corners[0].Y);
                            double TLFP = BRFP;
                            int BRFPix = corners[0].X;
                            int BRFPiy = corners[0].Y;
                            int TLFPix = corners[0].X;
                            int TLFPiy = corners[0].Y;

                            for (int i2 = 1; i2 < 4; i2++)
                            {
                                double ThisDistance = Math.Sqrt(corners[i2].X * corners[i2].X + corners[i2].Y * corners[i2].Y);
                                if (ThisDistance < TLFP)
                                {
                                    TLFP = ThisDistance;
                                    TLFPix = corners[i2].X;
                                    TLFPiy = corners[i2].Y;
                                }

                                if (ThisDistance > BRFP)
                                {
                                    BRFP = ThisDistance;
                                    BRFPix = corners[i2].X;
                                    BRFPiy = corners[i2].Y;
                                }
                            }




                            // Same half-resolution crosshair formula as in the aim filter.
                            double crossHairX = CamWidth / 2;
                            double crossHairY = CamHeight / 2;

                            try
                            {
                                crossHairX = CamWidth / 2 + ((AdjustX / 100.0f) * CamWidth);

                                crossHairY = CamHeight / 2 + ((AdjustY / 100.0f) * CamHeight);
                            }
                            catch
                            {
                                crossHairX = CamWidth / 2 + ((0.0 / 100.0f) * CamWidth);

                                crossHairY = CamHeight / 2 + ((0.0 / 100.0f) * CamHeight);
                            }

                            // Corner refinement: one mask pixel covers a 2×2 block of
                            // full-resolution pixels, so the corners and the crosshair are
                            // doubled. Each corner is then nudged by at most one pixel, depending
                            // on which of the four pixels at it match the colour in bmData.
                            if (boolAnalyseCorners)
                            {

                                for (int i2 = 0; i2 < corners.Count; i2++)
                                {
                                    corners[i2] = new IntPoint(corners[i2].X * 2, corners[i2].Y * 2);
                                }

                                // Full-resolution crosshair: the halved CamWidth equals the
                                // full-frame centre. A 320-wide mask with AdjustX 2.5 gives 320 +
                                // 0.025 × 640 = 336, twice the half-resolution 168.
                                crossHairX = CamWidth + ((AdjustX / 100.0f) * (CamWidth * 2));

                                crossHairY = CamHeight + ((AdjustY / 100.0f) * (CamHeight * 2));


                                IntPoint pointTopLeft = new IntPoint(corners[0].X, corners[0].Y);
                                IntPoint pointTopRight = new IntPoint(corners[0].X, corners[0].Y);
                                IntPoint pointBottomLeft = new IntPoint(corners[0].X, corners[0].Y);
                                IntPoint pointBottomRight = new IntPoint(corners[0].X, corners[0].Y);

                                // Sorting by X splits the quad into its two leftmost and two
                                // rightmost corners, and in each pair the smaller Y is the top.
                                // For corners (10,100), (12,20), (300,25), (298,110), the left
                                // pair gives top-left (12,20) and bottom-left (10,100). The right
                                // pair gives top-right (300,25) and bottom-right (298,110). On
                                // equal Y, the second of the pair becomes the top.
                                var OrderedByX = (from o in corners
                                                  orderby o.X
                                                  select o).ToList();


                                if (OrderedByX[0].Y < OrderedByX[1].Y)
                                {
                                    pointTopLeft.X = OrderedByX[0].X;
                                    pointTopLeft.Y = OrderedByX[0].Y;

                                    pointBottomLeft.X = OrderedByX[1].X;
                                    pointBottomLeft.Y = OrderedByX[1].Y;
                                }
                                else
                                {
                                    pointTopLeft.X = OrderedByX[1].X;
                                    pointTopLeft.Y = OrderedByX[1].Y;

                                    pointBottomLeft.X = OrderedByX[0].X;
                                    pointBottomLeft.Y = OrderedByX[0].Y;
                                }


                                if (OrderedByX[2].Y < OrderedByX[3].Y)
                                {
                                    pointTopRight.X = OrderedByX[2].X;
                                    pointTopRight.Y = OrderedByX[2].Y;

                                    pointBottomRight.X = OrderedByX[3].X;
                                    pointBottomRight.Y = OrderedByX[3].Y;
                                }
                                else
                                {
                                    pointTopRight.X = OrderedByX[3].X;
                                    pointTopRight.Y = OrderedByX[3].Y;

                                    pointBottomRight.X = OrderedByX[2].X;
                                    pointBottomRight.Y = OrderedByX[2].Y;
                                }



                                // From here corners holds top-left, top-right, bottom-right and
                                // bottom-left in that order, which each nudging step below relies
                                // on.
                                corners[0] = pointTopLeft;
                                corners[1] = pointTopRight;
                                corners[2] = pointBottomRight;
                                corners[3] = pointBottomLeft;

                                // RawResults[dx, dy] tells whether the pixel at (x + dx, y + dy)
                                // from the corner matches; the pixels are read relative to
                                // bmData.Scan0.
                                bool[,] RawResults = new bool[2, 2];
                                RawResults[0, 0] = CheckAPixel(corners[0].X, corners[0].Y, bmData);
                                RawResults[1, 0] = CheckAPixel(corners[0].X + 1, corners[0].Y, bmData);
                                RawResults[0, 1] = CheckAPixel(corners[0].X, corners[0].Y + 1, bmData);
                                RawResults[1, 1] = CheckAPixel(corners[0].X + 1, corners[0].Y + 1, bmData);

                                // Top-left: a matching corner pixel stays put. Otherwise it stays
                                // when both the right and lower neighbours match, and moves to the
                                // one that matches when only one does, e.g. (50,40) becomes
                                // (51,40) when only the right one matches. It moves diagonally
                                // when neither matches.
                                if (RawResults[0, 0] == false)
                                {
                                    if (RawResults[1, 0] == true && RawResults[0, 1] == true)
                                    {
                                        // Do Nothing...
                                    }
                                    else if (RawResults[1, 0] == true || RawResults[0, 1] == true)
                                    {
                                        if (RawResults[1, 0] == true) { corners[0] = new IntPoint(corners[0].X + 1, corners[0].Y); }
                                        if (RawResults[0, 1] == true) { corners[0] = new IntPoint(corners[0].X, corners[0].Y + 1); }
                                    }
                                    else
                                    {
                                        corners[0] = new IntPoint(corners[0].X + 1, corners[0].Y + 1);
                                    }
                                }


                                RawResults[0, 0] = CheckAPixel(corners[1].X, corners[1].Y, bmData);
                                RawResults[1, 0] = CheckAPixel(corners[1].X + 1, corners[1].Y, bmData);
                                RawResults[0, 1] = CheckAPixel(corners[1].X, corners[1].Y + 1, bmData);
                                RawResults[1, 1] = CheckAPixel(corners[1].X + 1, corners[1].Y + 1, bmData);

                                // Top-right: when the right neighbour matches, the corner moves
                                // one right. Otherwise it moves right if the corner and
                                // lower-right pixels both match, diagonally if only the
                                // lower-right matches, and stays if only the corner matches. It
                                // moves down if none match.
                                if (RawResults[1, 0] == false)
                                {
                                    if (RawResults[0, 0] == true && RawResults[1, 1] == true)
                                    {
                                        corners[1] = new IntPoint(corners[1].X + 1, corners[1].Y);
                                    }
                                    else if (RawResults[0, 0] == true || RawResults[1, 1] == true)
                                    {
                                        if (RawResults[1, 1] == true)
                                        {
                                            corners[1] = new IntPoint(corners[1].X + 1, corners[1].Y + 1);
                                        }
                                    }
                                    else
                                    {
                                        corners[1] = new IntPoint(corners[1].X, corners[1].Y + 1);
                                    }
                                }
                                else
                                {
                                    corners[1] = new IntPoint(corners[1].X + 1, corners[1].Y);
                                }


                                RawResults[0, 0] = CheckAPixel(corners[2].X, corners[2].Y, bmData);
                                RawResults[1, 0] = CheckAPixel(corners[2].X + 1, corners[2].Y, bmData);
                                RawResults[0, 1] = CheckAPixel(corners[2].X, corners[2].Y + 1, bmData);
                                RawResults[1, 1] = CheckAPixel(corners[2].X + 1, corners[2].Y + 1, bmData);


                                // Bottom-right: when the lower-right pixel matches, the corner
                                // moves diagonally. Otherwise it moves diagonally if the right and
                                // lower neighbours both match, toward the one that matches if only
                                // one does, and stays if neither does.
                                if (RawResults[1, 1] == false)
                                {
                                    if (RawResults[1, 0] == true && RawResults[0, 1] == true)
                                    {
                                        corners[2] = new IntPoint(corners[2].X + 1, corners[2].Y + 1);
                                    }
                                    else if (RawResults[1, 0] == true || RawResults[0, 1] == true)
                                    {
                                        if (RawResults[1, 0] == true)
                                        {
                                            corners[2] = new IntPoint(corners[2].X + 1, corners[2].Y);
                                        }
                                        if (RawResults[0, 1] == true)
                                        {
                                            corners[2] = new IntPoint(corners[2].X, corners[2].Y + 1);
                                        }
                                    }
                                }
                                else
                                {
                                    corners[2] = new IntPoint(corners[2].X + 1, corners[2].Y + 1);
                                }

                                RawResults[0, 0] = CheckAPixel(corners[3].X, corners[3].Y, bmData);
                                RawResults[1, 0] = CheckAPixel(corners[3].X + 1, corners[3].Y, bmData);
                                RawResults[0, 1] = CheckAPixel(corners[3].X, corners[3].Y + 1, bmData);
                                RawResults[1, 1] = CheckAPixel(corners[3].X + 1, corners[3].Y + 1, bmData);


                                // Bottom-left: when the lower neighbour matches, the corner moves
                                // down. Otherwise it moves down if the corner and lower-right
                                // pixels both match, diagonally if only the lower-right matches,
                                // and stays if only the corner matches. It moves right if none
                                // match.
                                if (RawResults[0, 1] == false)
                                {
                                    if (RawResults[0, 0] == true && RawResults[1, 1] == true)
                                    {
                                        corners[3] = new IntPoint(corners[3].X, corners[3].Y + 1);
                                    }
                                    else if (RawResults[0, 0] == true || RawResults[1, 1] == true)
                                    {
                                        if (RawResults[0, 0] == true)
                                        {
                                            corners[3] = new IntPoint(corners[3].X, corners[3].Y);
                                        }
                                        if (RawResults[1, 1] == true)
                                        {
                                            corners[3] = new IntPoint(corners[3].X + 1, corners[3].Y + 1);
                                        }
                                    }
                                    else
                                    {
                                        corners[3] = new IntPoint(corners[3].X + 1, corners[3].Y);
                                    }
                                }
                                else
                                {
                                    corners[3] = new IntPoint(corners[3].X, corners[3].Y + 1);
                                }
                            }

                            // The window offset is half-resolution, so it is doubled here when
                            // moving the full-resolution corners of the corner analysis back to
                            // full-frame coordinates; half-resolution corners take it as it is.
                            if (boolReduceWindow && GotNewLastReadings)
                            {
                                // A stored left edge of 100 thus adds 200 to full-resolution X
                                // values and 100 to half-resolution ones.
                                int OffsetScale = boolAnalyseCorners ? 2 : 1;
                                // rate this area
                                for (int i1 = 0; i1 < corners.Count; i1++)
                                {
                                    corners[i1] = new IntPoint(corners[i1].X + (OffsetScale * LastLeftSideFound), corners[i1].Y + (OffsetScale * LastTopSideFound));
                                }
                            }




                            // Converts the crosshair into X/Y percentages of the quad, which go to
                            // MoveMouse below; the aim filter treats 0 to 100 as inside.
                            // Half-resolution sizes are passed in both corner modes.
                            double[] NewXY = GetXYPercentagesMatrix(corners, crossHairX, crossHairY, CamWidth, CamHeight);

                            double NewX = NewXY[0];
                            double NewY = NewXY[1];
                            // WorkOutCentreOfQuad

                            double OffsetY = Convert.ToDouble(txtYSightOffset.Text);
                            if (!chkEnableSightOffset.Checked)
                            {
                                OffsetY = 0;
                            }
                            // In corner mode the first result is replaced, since full-resolution
                            // corners need the doubled sizes. The centre is used below as a pixel
                            // position in the same resolution as the corners.
                            double[] quadCentre = WorkOutCentreOfQuad(corners, 0, OffsetY, CamWidth, CamHeight);
                            if (boolAnalyseCorners)
                            {
                                quadCentre = WorkOutCentreOfQuad(corners, 0, OffsetY, CamWidth * 2, CamHeight * 2);
                            }

                            // The new calibration is the quad centre's distance from the image
                            // centre, as a signed percentage of the size, so that using it as
                            // AdjustX/Y puts the crosshair on the quad centre. With a 320×240 mask
                            // and a centre at (176,108): X = (160 − 176) / 320 × −100 = 5 and Y =
                            // (120 − 108) / 240 × −100 = −5. Then 160 + 5 % of 320 gives 176
                            // again. The value is kept for the next calibration request.
                            if (!boolAnalyseCorners)
                            {
                                NewCalibrationX = ((CamWidth / 2 - quadCentre[0]) / CamWidth) * -100;
                                NewCalibrationY = ((CamHeight / 2 - quadCentre[1]) / CamHeight) * -100;
                            }
                            else
                            {
                                // Here the halved CamWidth is the full-resolution centre and the
                                // doubled width the full size, which gives the same percentage as
                                // the half-resolution formula.
                                NewCalibrationX = ((CamWidth - quadCentre[0]) / (CamWidth * 2)) * -100;
                                NewCalibrationY = ((CamHeight - quadCentre[1]) / (CamHeight * 2)) * -100;
                            }

                            BoolFoundOne = true;
                            // Aim points more than 50 percent outside the quad on either axis are
                            // dropped, for example NewX −60 or 155. The window is then not updated
                            // either, so the next frame scans the whole frame.
                            if (!(NewX > -50 & NewY > -50 & NewX < 150 & NewY < 150))
                            {
                                BoolFoundOne = false;
                            }

                            if (BoolFoundOne)
                            {
                                var boolMoveGun = true;
                                // The check starts only once five points are queued.
                                if (chkAntiJitter.Checked && Last5X.Count > 4)
                                {
                                    // With anti-jitter on, the mouse moves only if the new point
                                    // differs from at least one of the last five points by more
                                    // than the threshold on either axis. The square root of a
                                    // square is the absolute difference. Until five points were
                                    // sent, the mouse moves.
                                    double dblJitter = Convert.ToDouble("0" + txtJitter.Text);
                                    // An empty jitter box gives 0, so any change moves the mouse.
                                    // With a threshold of 0.5, queued X values between 40.0 and
                                    // 40.3 and a new X of 40.2, no X difference exceeds 0.5, so
                                    // only a Y difference can move the mouse.
                                    boolMoveGun = false;
                                    foreach (double GetX in Last5X)
                                    {
                                        double AmountToChange = GetX - NewX;
                                        AmountToChange = Math.Sqrt(AmountToChange * AmountToChange);
                                        if (AmountToChange > dblJitter)
                                        {
                                            boolMoveGun = true;
                                        }
                                    }
                                    foreach (double GetY in Last5Y)
                                    {
                                        double AmountToChange = GetY - NewY;
                                        AmountToChange = Math.Sqrt(AmountToChange * AmountToChange);
                                        if (AmountToChange > dblJitter)
                                        {
                                            boolMoveGun = true;
                                        }
                                    }
                                }


                                // Only one blob reaches this point per frame. The flag records
                                // that a gun was seen even when anti-jitter keeps the mouse still.
                                if (!boolFoundAGun)
                                {
                                    boolFoundAGun = true;
                                    if (boolMoveGun)
                                    {
                                        // Flipping mirrors both axes, so 30,40 is sent as 70,60.
                                        if (chkFlipImage.Checked)
                                        {
                                            MoveMouse(100 - NewX, 100 - NewY, false);
                                        }
                                        else
                                        {
                                            MoveMouse(NewX, NewY, false);
                                        }

                                        // Add to the queue
                                        Last5X.Enqueue(NewX);
                                        Last5Y.Enqueue(NewY);
                                        if (Last5X.Count > 5)
                                        {
                                            Last5X.Dequeue();
                                            Last5Y.Dequeue();
                                        }
                                    }

                                    // The next search window is this quad's bounding box in
                                    // half-resolution units, grown by 15 percent of its size on
                                    // each side. Corners from corner mode are full resolution and
                                    // are halved first. Starting the minimum at CamWidth/CamHeight
                                    // lets any corner lower it.
                                    if (boolReduceWindow)
                                    {
                                        LastLeftSideFound = CamWidth;
                                        LastTopSideFound = CamHeight;
                                        int LastMaxX = 0;
                                        int LastMaxY = 0;
                                        if (boolAnalyseCorners)
                                        {
                                            for (int i1 = 0; i1 < corners.Count; i1++)
                                            {
                                                corners[i1] = new IntPoint(corners[i1].X / 2, corners[i1].Y / 2);
                                            }
                                        }
                                        for (int i1 = 0; i1 < corners.Count; i1++)
                                        {
                                            if (corners[i1].X < LastLeftSideFound) LastLeftSideFound = corners[i1].X;
                                            if (corners[i1].Y < LastTopSideFound) LastTopSideFound = corners[i1].Y;
                                            if (corners[i1].X > LastMaxX) LastMaxX = corners[i1].X;
                                            if (corners[i1].Y > LastMaxY) LastMaxY = corners[i1].Y;
                                        }

                                        LastWidthFound = LastMaxX - LastLeftSideFound;
                                        LastHeightFound = LastMaxY - LastTopSideFound;

                                        // For a box at 100,60 of 120×80 this gives left 82, top 48
                                        // and a 156×104 window; Convert.ToInt16 rounds to the
                                        // nearest whole number.
                                        LastLeftSideFound = LastLeftSideFound - Convert.ToInt16(LastWidthFound * 0.15);
                                        LastTopSideFound = LastTopSideFound - Convert.ToInt16(LastHeightFound * 0.15);

                                        LastWidthFound = Convert.ToInt16(LastWidthFound * 1.3);
                                        LastHeightFound = Convert.ToInt16(LastHeightFound * 1.3);

                                        // Only the left and top edges are clamped. A window
                                        // running past the right or bottom edge is not used, and
                                        // neither is one narrower or shorter than an eighth of the
                                        // half-resolution frame (40 of 320). In either case the
                                        // next frame scans everything.
                                        if (LastLeftSideFound < 0) LastLeftSideFound = 0;
                                        if (LastTopSideFound < 0) LastTopSideFound = 0;


                                        boolGotWindowReduction = true;
                                        if (LastWidthFound + LastLeftSideFound > CamWidth) // CamWidth already divides by 2. oops.
                                        {
                                            boolGotWindowReduction = false;
                                        }
                                        if (LastHeightFound + LastTopSideFound > CamHeight) // CamHeight already divides by 2. oops.
                                        {
                                            boolGotWindowReduction = false;
                                        }
                                        if (LastWidthFound < CamWidth / 8)
                                        {
                                            boolGotWindowReduction = false;
                                        }
                                        if (LastHeightFound < CamHeight / 8)
                                        {
                                            boolGotWindowReduction = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }




            // The JPEG paths still hold a lock on their decoded bitmap here; it is released, with
            // the bitmap, once CheckAPixel is done with bmData.
            if (UseJpegFrames)
            {
                bmpImageReceived.UnlockBits(bmData);
                bmpImageReceived.Dispose();
            }

            // With no gun this frame, each ticked offscreen option calls MoveMouse(0, 0, true), so
            // ticking both calls it twice.
            if (!boolFoundAGun && chkOffscreenReload.Checked)
            {
                MoveMouse(0, 0, true);
            }
            if (!boolFoundAGun && chkNewOffscreen.Checked)
            {
                MoveMouse(0, 0, true);
            }
            DateTime dtEndTime = DateTime.Now;
            // The timing queue is capped at 100 entries, and the sum is divided by their count, so
            // the label shows milliseconds per frame.
            if (LastFrameTimes.Count > 99) LastFrameTimes.Dequeue();
            LastFrameTimes.Enqueue((dtEndTime - dtStartTime).TotalMilliseconds);

            double averageFrameMs = 0;
            foreach (double frameMs in LastFrameTimes)
            {
                averageFrameMs = averageFrameMs + frameMs;
            }
            // Count is at least one here because a time was just queued; 100 frames totalling 1500
            // ms show 15.
            averageFrameMs = averageFrameMs / LastFrameTimes.Count;

            try
            {
                // BeginInvoke hands the label update to the form's thread; any exception from it,
                // such as the form's handle no longer existing, is ignored.
                BeginInvoke(new Action(() => lblLastFrameA.Text = averageFrameMs.ToString()));
            }
            catch { }

            if (chkShowVideo.Checked || chkShowRectangle.Checked)
            {
                if (grayImage != null)
                {
                    // The bare mask is shown only when it covers the whole frame and no rectangle
                    // is wanted. Otherwise a half-size colour overlay is built: the mask is drawn
                    // at the window's half-resolution offset, and the chosen quad is filled over
                    // it.
                    if (chkShowVideo.Checked && !chkShowRectangle.Checked && (!boolReduceWindow || !GotNewLastReadings))
                    {
                        ShowImage(PipelineOwner == LorlevikLightgun.Owner.LightgunB ? pbShapeProcessedB : pbShapeProcessedA, grayImage);
                    }
                    else
                    {
                        var overlayImage = new System.Drawing.Bitmap(bmWidth / 2, bmHeight / 2, PixelFormat.Format24bppRgb);
                        var overlayGraphics = Graphics.FromImage(overlayImage);

                        if (chkShowVideo.Checked)
                        {
                            if (boolReduceWindow && GotNewLastReadings)
                            {
                                overlayGraphics.DrawImage(grayImage, StartX, StartY);
                            }
                            else
                            {
                                overlayGraphics.DrawImage(grayImage, 0, 0);
                            }
                        }

                        if (chkShowRectangle.Checked && pointsN != null)
                        {
                            overlayGraphics.FillPolygon(hatchbrush, pointsN);
                        }
                        ShowImage(PipelineOwner == LorlevikLightgun.Owner.LightgunB ? pbShapeProcessedB : pbShapeProcessedA, overlayImage);
                        overlayGraphics.Dispose();
                    }
                }
            }
            // The window computed this frame is used next frame only when it passed every check;
            // otherwise the next frame scans the whole frame again.
            if (boolGotWindowReduction)
            {
                GotNewLastReadings = true;
            }
            else
            {
                GotNewLastReadings = false;
            }

        }

        /// <summary>
        /// Tests one pixel of 24-bit data at (PixelX, PixelY), counted from bmData.Scan0, using the
        /// stride to step rows and three bytes per pixel in blue, green, red order. The coordinates
        /// are not checked, so callers must keep them inside the locked data. It returns true when
        /// some channel is above its minimum brightness and the squared RGB distance to the search
        /// colour is within FilterRadiusSquared.
        /// </summary>
        unsafe bool CheckAPixel(int PixelX, int PixelY, BitmapData bmData)
        {
            byte* ptrPixelBitmap = (byte*)bmData.Scan0.ToPointer();
            int bytesPerRow = bmData.Stride;
            byte* ptrPointerToNearestPixel = ptrPixelBitmap + (PixelY * bytesPerRow) + (PixelX * 3);
            var B1 = *(ptrPointerToNearestPixel + 0);
            var G1 = *(ptrPointerToNearestPixel + 1);
            var R1 = *(ptrPointerToNearestPixel + 2);
            // Find the Red, Green, and Blue difference from the search colour.
            int RedDistance = ColourSearchRed - R1;
            int GreenDistance = ColourSearchGreen - G1;
            int BlueDistance = ColourSearchBlue - B1;

            if (B1 > MinBrightnessB || G1 > MinBrightnessG || R1 > MinBrightnessR) // First off, is it too dark anyway, is the colour at least light enough...
            {
                // Take a search colour of 255,0,0 and a pixel of red 230, green 20, blue 10: this
                // gives 25² + 20² + 10² = 1125. A radius of 40 (1600) accepts it, provided at
                // least one channel clears its minimum brightness.
                if (RedDistance * RedDistance + GreenDistance * GreenDistance + BlueDistance * BlueDistance <= FilterRadiusSquared)
                {
                    return true;
                }
            }
            return false;
        }






        /// <summary>
        /// Sorts the four corners into top-left, top-right, bottom-right and bottom-left the same
        /// way as the corner refinement. It puts them in a list whose starting corner depends on
        /// the side lengths and GangstaActive, and returns what
        /// QuadrilateralTransformation.TransformSinglePoint gives for that list, the offsets and
        /// half the given sizes. Callers read [0] as X and [1] as Y, in the same units as the
        /// corners and sizes.
        /// </summary>
        public double[] WorkOutCentreOfQuad(List<IntPoint> corners, double OffsetX, double OffsetY, int CamWidth, int CamHeight)
        {
            IntPoint pointTL = new IntPoint(corners[0].X, corners[0].Y);
            IntPoint pointTR = new IntPoint(corners[0].X, corners[0].Y);
            IntPoint pointBL = new IntPoint(corners[0].X, corners[0].Y);
            IntPoint pointBR = new IntPoint(corners[0].X, corners[0].Y);
            var OrderedByX = (from o in corners
                              orderby o.X
                              select o).ToList();

            // On equal Y, the second of the pair becomes the top, as in the corner refinement.
            if (OrderedByX[0].Y < OrderedByX[1].Y)
            {
                pointTL.X = OrderedByX[0].X;
                pointTL.Y = OrderedByX[0].Y;

                pointBL.X = OrderedByX[1].X;
                pointBL.Y = OrderedByX[1].Y;
            }
            else
            {
                pointTL.X = OrderedByX[1].X;
                pointTL.Y = OrderedByX[1].Y;

                pointBL.X = OrderedByX[0].X;
                pointBL.Y = OrderedByX[0].Y;
            }


            if (OrderedByX[2].Y < OrderedByX[3].Y)
            {
                pointTR.X = OrderedByX[2].X;
                pointTR.Y = OrderedByX[2].Y;

                pointBR.X = OrderedByX[3].X;
                pointBR.Y = OrderedByX[3].Y;
            }
            else
            {
                pointTR.X = OrderedByX[3].X;
                pointTR.Y = OrderedByX[3].Y;

                pointBR.X = OrderedByX[2].X;
                pointBR.Y = OrderedByX[2].Y;
            }


            List<IntPoint> NewCorners = new List<IntPoint>();

            // The list starts at top-left whenever the top side is longer than the left side or
            // GangstaActive is 0. Otherwise GangstaActive 1 starts it at top-right and any other
            // value at bottom-left, keeping the same cyclic order of corners.
            var topSideLength = DistanceBetweenTwoPoints(pointTL, pointTR);
            var leftSideLength = DistanceBetweenTwoPoints(pointTL, pointBL);
            if (topSideLength > leftSideLength || GangstaActive == 0) // TL -> TR -> BR -> BL
            {
                NewCorners.Add(pointTL);
                NewCorners.Add(pointTR);
                NewCorners.Add(pointBR);
                NewCorners.Add(pointBL);
            }
            else if (GangstaActive == 1) // TR -> BR -> BL -> TL
            {
                NewCorners.Add(pointTR);
                NewCorners.Add(pointBR);
                NewCorners.Add(pointBL);
                NewCorners.Add(pointTL);
            }
            else // BL -> TL -> TR -> BR
            {
                NewCorners.Add(pointBL);
                NewCorners.Add(pointTL);
                NewCorners.Add(pointTR);
                NewCorners.Add(pointBR);
            }

            // Half of the given sizes is the image centre. Callers pass half-resolution sizes for
            // half-resolution corners and doubled sizes for full-resolution ones.
            return QuadrilateralTransformation.TransformSinglePoint(NewCorners, OffsetX, OffsetY, CamWidth / 2, CamHeight / 2, CamWidth, CamHeight);
        }
    }
}
