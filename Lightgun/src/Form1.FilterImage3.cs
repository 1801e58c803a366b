using ArduinoUploader.Hardware;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TurboJpegWrapper;
using Timer = System.Windows.Forms.Timer;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        #region Methods
        /// <summary>
        /// Processes an image using the FilterImage3 Algorithm
        /// </summary>
        /// <param name="bitmapData">A unmanaged BitmapData object to process.</param>
        /// <param name="greyBMdata">Resultant output BitmapData. Half-size greyscale image.</param>
        /// <param name="ScanArea">Scan area</param>
        private unsafe void FilterImage3(ref BitmapData bitmapData, ref BitmapData greyBMdata, ref bool[,] ScanArea)
        {
            // The output mask is half-size: each output pixel (i, j) covers the 2x2 source block
            // at rows 2i, 2i+1 and columns 2j, 2j+1.
            // The leading "0" lets an empty box parse as zero instead of throwing; Convert.ToInt16
            // still throws on non-numeric text or values past 32767.
            int Red = Convert.ToInt16("0" + txtColorPrimaryR.Text);
            int Green = Convert.ToInt16("0" + txtColorPrimaryG.Text);
            int Blue = Convert.ToInt16("0" + txtColorPrimaryB.Text);

            // When the secondary border is enabled its colour fully replaces the primary one; only
            // one target colour is matched per call.
            if (chkEnableSecondaryBorder.Checked)
            {
                Red = Convert.ToInt16("0" + txtColorSecondaryR.Text);
                Green = Convert.ToInt16("0" + txtColorSecondaryG.Text);
                Blue = Convert.ToInt16("0" + txtColorSecondaryB.Text);
            }
            short FilterR = Convert.ToInt16("0" + txtFilterRadius.Text);
            // Squared radius lets the colour test compare squared RGB distance without a square
            // root, e.g. radius 40 gives 1600.
            int FilterR2 = FilterR * FilterR;
            // These thresholds have no "0" prefix, so an empty box throws here rather than
            // defaulting to zero.
            int RedMax = Convert.ToInt16(txtRedTo.Text);
            int GreenMax = Convert.ToInt16(txtGreenTo.Text);
            int BlueMax = Convert.ToInt16(txtBlueTo.Text);
            // The scan grid is always 5x5 cells, each zWidth by zHeight source pixels; e.g. a
            // 640x480 frame gives 128x96 cells. The scans stop at the grid's 5 * zWidth by
            // 5 * zHeight, so the few pixels past it (1024x768 gives 204x153 cells) give no cell 5.
            ScanArea = new bool[5, 5];
            int zWidth = (bitmapData.Width / 5);
            int zHeight = (bitmapData.Height / 5);
            int half_zWidth = zWidth / 2;
            int half_zHeight = zHeight / 2;

            // Three bytes per pixel, stored B, G, R, so the byte at index + 2 is red and index
            // itself is blue.
            int width_bytes_offset = 3;// Based on Image type

            //Get pointer of locked bits/raw pixels
            byte* ptrFirstPixel = (byte*)bitmapData.Scan0;

            //Beginning of Scan Y
            int yStartScan = zHeight;

            /*-------------------------------------------------------------------------------------------------------*/
            /*                                            Vertical-logic                                             */
            /*-------------------------------------------------------------------------------------------------------*/
            int Stride = bitmapData.Stride;
            // Scans only the grid's horizontal boundary rows (zHeight, 2*zHeight, ...), never
            // every row.
            for (int y = yStartScan; y < 5 * zHeight; y += zHeight)
            {
                byte* data = ptrFirstPixel + y * Stride;
                for (int x = 1; x < 5 * zWidth; ++x)
                {
                    int index = x * width_bytes_offset;
                    int indexGreen = index + 1;
                    int indexRed = index + 2;
                    byte R = data[indexRed];
                    byte G = data[indexGreen];
                    byte B = data[index];

                    int cRed = Red - R;
                    int cGreen = Green - G;
                    int cBlue = Blue - B;
                    // Pixels at or below all three Max thresholds count as dark and are never
                    // matched, whatever their distance to the target colour.
                    if ((B <= BlueMax) && (G <= GreenMax) && (R <= RedMax))
                    {
                        continue;
                    }
                    if ((cRed * cRed + cGreen * cGreen + cBlue * cBlue) > FilterR2)
                    {
                        continue;
                    }
                    double dbl = x;
                    double dbl2 = y;
                    // Flooring gives the index of the cell the pixel lies in.
                    dbl = dbl / zWidth;
                    dbl2 = dbl2 / zHeight;
                    dbl = Math.Floor(dbl);
                    dbl2 = Math.Floor(dbl2);

                    int cellX = Convert.ToInt16(dbl);
                    int cellY = Convert.ToInt16(dbl2);
                    // A hit on a boundary row lies on the edge between cell row cellY - 1 and
                    // cellY, so both cells are marked.
                    ScanArea[cellX, cellY] = true;
                    ScanArea[cellX, cellY - 1] = true;

                    // After a hit the rest of that cell along this row is skipped; the loop's
                    // ++x then moves one pixel past the next cell edge.
                    x = (cellX + 1) * zWidth;
                    if (x >= bitmapData.Width)
                        break;
                }
            }
            /*-------------------------------------------------------------------------------------------------------*/
            /*                                           Horizontal-logic                                            */
            /*-------------------------------------------------------------------------------------------------------*/
            for (int y = 1; y < 5 * zHeight; ++y)
            {
                byte* data = ptrFirstPixel + y * Stride;
                // Checks only the vertical grid boundary columns (zWidth, 2*zWidth, ...) on every
                // row.
                for (int x = zWidth; x < 5 * zWidth; )
                {
                    int index = x * width_bytes_offset;
                    int indexGreen = index + 1;
                    int indexRed = index + 2;
                    byte R = data[indexRed];
                    byte G = data[indexGreen];
                    byte B = data[index];

                    int cRed = Red - R;
                    int cGreen = Green - G;
                    int cBlue = Blue - B;
                    if ((B <= BlueMax) && (G <= GreenMax) && (R <= RedMax))
                    {
                        x += zWidth;
                        continue;
                    }
                    if ((cRed * cRed + cGreen * cGreen + cBlue * cBlue) > FilterR2)
                    {
                        x += zWidth;
                        continue;
                    }
                    double dbl = x;
                    double dbl2 = y;
                    dbl = dbl / zWidth;
                    dbl2 = dbl2 / (zHeight);
                    dbl = Math.Floor(dbl);
                    dbl2 = Math.Floor(dbl2);

                    int cellX = Convert.ToInt16(dbl);
                    int cellY = Convert.ToInt16(dbl2);

                    ScanArea[cellX, cellY] = true;
                    // A hit on a boundary column marks the cells on both sides of it.
                    ScanArea[cellX - 1, cellY] = true;
                    x += zWidth;
                }
            }
            int width_bytes_offset_final = 3;

            ptrFirstPixel = (byte*)bitmapData.Scan0;
            byte* ptrSecondPixel = (byte*)greyBMdata.Scan0;
            int resultStride = greyBMdata.Stride;
            // Mask pixels are only ever set to 255 here; pixels not written keep whatever the
            // caller's buffer already held.
            for (int i = 0; i < greyBMdata.Height; ++i)
            {
                byte* firstLine = ptrFirstPixel + ((2 * i) * (Stride));
                byte* secondLine = ptrFirstPixel + ((2 * i + 1) * (Stride));
                byte* resultImage = ptrSecondPixel + i * resultStride;
                for (int j = 0; j < greyBMdata.Width; ++j)
                {
                    // Half-size output uses half-size cells, so j / half_zWidth gives the same
                    // cell column as the source pixel 2j; the pixels past the grid, and those that
                    // an odd cell size rounds past it, go with the last cell.
                    if (ScanArea[Math.Min(j / half_zWidth, 4), Math.Min(i / half_zHeight, 4)] == false)
                    {
                        // Jumps to the last pixel of this cell; the loop's ++j then lands on the
                        // first pixel of the next cell.
                        j = (j / half_zWidth) * half_zWidth + half_zWidth - 1;
                        continue;
                    }
                    // First of the four block samples: top-left at source column 2j.
                    int index = j * 2 * width_bytes_offset_final;
                    int indexGreen = index + 1;
                    int indexRed = index + 2;
                    byte R = firstLine[indexRed];
                    byte G = firstLine[indexGreen];
                    byte B = firstLine[index];

                    int cRed = Red - R;
                    int cGreen = Green - G;
                    int cBlue = Blue - B;

                    if ((B <= BlueMax) && (G <= GreenMax) && (R <= RedMax))
                    {
                    }
                    else
                    {
                        if ((cRed * cRed + cGreen * cGreen + cBlue * cBlue) > FilterR2)
                        {
                        }
                        else
                        {
                            // Any one of the four samples matching is enough; continue skips the
                            // remaining samples for this output pixel.
                            resultImage[j] = byte.MaxValue;
                            continue;
                        }
                    }

                    // Top-right sample at source column 2j + 1.
                    index = (j * 2 + 1) * width_bytes_offset_final;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    R = firstLine[indexRed];
                    G = firstLine[indexGreen];
                    B = firstLine[index];

                    cRed = Red - R;
                    cGreen = Green - G;
                    cBlue = Blue - B;

                    if ((B <= BlueMax) && (G <= GreenMax) && (R <= RedMax))
                    {
                    }
                    else
                    {
                        if ((cRed * cRed + cGreen * cGreen + cBlue * cBlue) > FilterR2)
                        {
                        }
                        else
                        {
                            resultImage[j] = byte.MaxValue;
                            continue;
                        }
                    }

                    // Bottom-left sample on the second source row.
                    index = j * 2 * width_bytes_offset_final;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    R = secondLine[indexRed];
                    G = secondLine[indexGreen];
                    B = secondLine[index];

                    cRed = Red - R;
                    cGreen = Green - G;
                    cBlue = Blue - B;

                    if ((B <= BlueMax) && (G <= GreenMax) && (R <= RedMax))
                    {
                    }
                    else
                    {
                        if ((cRed * cRed + cGreen * cGreen + cBlue * cBlue) > FilterR2)
                        {
                        }
                        else
                        {
                            resultImage[j] = byte.MaxValue;
                            continue;
                        }
                    }

                    // Bottom-right sample; the last chance to light this output pixel.
                    index = (j * 2 + 1) * width_bytes_offset_final;
                    indexGreen = index + 1;
                    indexRed = index + 2;
                    R = secondLine[indexRed];
                    G = secondLine[indexGreen];
                    B = secondLine[index];

                    cRed = Red - R;
                    cGreen = Green - G;
                    cBlue = Blue - B;

                    if ((B <= BlueMax) && (G <= GreenMax) && (R <= RedMax))
                    {
                        continue;
                    }
                    if ((cRed * cRed + cGreen * cGreen + cBlue * cBlue) > FilterR2)
                    {
                        continue;
                    }

                    resultImage[j] = byte.MaxValue;
                }
            }
        }
        #endregion
    }
}
