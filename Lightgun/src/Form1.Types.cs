/*
 * Declares small helper types: nested ones inside Form1, plus three name/value holder classes
 * whose ToString returns the name. A list control that displays items through ToString would show
 * the name, while the paired value stays on the same object.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Resources;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Lightgun.Properties;
using AForge;
using AForge.Controls;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Imaging.Filters;
using AForge.Math;
using AForge.Imaging;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts as null, so any code that reads it before it is assigned gets null.
        /// </summary>
        public static Form1 Instance = null;
        /// <summary>
        /// Holds a point with fractional X and Y in mutable public fields.
        /// </summary>
        public class IntPointDouble
        {
            public double X;
            public double Y;
            public IntPointDouble(double x, double y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        //Window Styles
        public static int GWL_STYLE = -16;

        public static int WS_BORDER = 0x00800000;
        public static int WS_DLGFRAME = 0x00400000;
        /// <summary>
        /// Combines both style bits: 0x00800000 | 0x00400000 = 0x00C00000.
        /// </summary>
        public static int WS_CAPTION = WS_BORDER | WS_DLGFRAME;

        /// <summary>
        /// Values are distinct powers of two, so they can be combined with bitwise OR; for example,
        /// Control | Shift gives 6.
        /// </summary>
        private enum KeyModifier
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            WinKey = 8
        }

        /// <summary>
        /// Structs default to sequential layout, so fields sit in memory in the declared order; the
        /// width is Right - Left.
        /// </summary>
        private struct RECT
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }
    }

    public class ButtonAssignment
    {
        public int ButtonValue;
        public string ButtonName;

        public ButtonAssignment(string Name, int Value)
        {
            this.ButtonName = Name;
            this.ButtonValue = Value;
        }

        /// <summary>
        /// Returns only the name, so ButtonValue never appears in the displayed text.
        /// </summary>
        public override string ToString()
        {
            return this.ButtonName;
        }
    }

    public class SerialLorlevik
    {
        public string SerialValue;
        public string SerialName;

        public SerialLorlevik(string Name, string Value)
        {
            this.SerialName = Name;
            this.SerialValue = Value;
        }

        /// <summary>
        /// Displays SerialName; SerialValue is kept for lookup.
        /// </summary>
        public override string ToString()
        {
            return this.SerialName;
        }
    }

    public class LorlevikCamera
    {
        public string CameraValue;
        public string CameraName;

        public LorlevikCamera(string Name, string Value)
        {
            this.CameraName = Name;
            this.CameraValue = Value;
        }

        /// <summary>
        /// Displays CameraName, not CameraValue.
        /// </summary>
        public override string ToString()
        {
            return this.CameraName;
        }
    }
}
