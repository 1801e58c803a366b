using System;
using System.Windows.Forms;

namespace Lightgun
{
    static class Program
    {
        /// <summary>
        /// Starts the main window. An argument such as -profile5 starts in profile 5 instead of
        /// the profile saved in the main config.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.ToLower().StartsWith("-profile"))
                {
                    Form1.Profile = arg.Substring(8);
                    Form1.ProfileOverride = true;
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
