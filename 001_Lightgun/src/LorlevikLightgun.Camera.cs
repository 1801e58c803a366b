using System;
using AForge.Video;
using AForge.Video.DirectShow;

namespace Lightgun
{
    public partial class LorlevikLightgun
    {
        /// <summary>
        /// The camera of the running gun, the DirectShow device named as the gun's camera
        /// (stringTargetCamera); null while the gun sleeps, is killed, or no such camera is found.
        /// </summary>
        VideoCaptureDevice videoSource;

        partial void StartCamera()
        {
            foreach (FilterInfo camera in new FilterInfoCollection(FilterCategory.VideoInputDevice))
            {
                if (camera.Name == stringTargetCamera)
                {
                    videoSource = new VideoCaptureDevice(camera.MonikerString);
                    videoSource.NewFrame += videoSource_NewFrame;
                    videoSource.Start();
                    return;
                }
            }
        }

        /// <summary>
        /// Waits for the camera's last frame: the frame handler never waits on the form's thread,
        /// so this may run there.
        /// </summary>
        partial void StopCamera()
        {
            if (videoSource == null) return;
            videoSource.SignalToStop();
            videoSource.WaitForStop();
            videoSource.NewFrame -= videoSource_NewFrame;
            videoSource = null;
        }

        void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            try
            {
                form.ProcessLightgunFrame(this, eventArgs.Frame);
            }
            catch (Exception)
            {
                // The gun has gone (the next refresh kills it), a box holds no number, or the
                // form has closed: the camera goes on with the next frame.
            }
        }
    }
}
