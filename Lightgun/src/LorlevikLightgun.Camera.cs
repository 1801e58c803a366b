using System;
using System.Windows.Forms;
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

        /// <summary>
        /// The gun's own calibration request (its 201, or a forced one for its slot) and the
        /// calibration its last frame found, which Form1.ProcessLightgunFrame hands to the pipeline
        /// for each of its frames; and the calibration its frames aim with when it is player B's
        /// (player A's is Form1's txtAdjustX/Y).
        /// </summary>
        public bool boolPerformCalibration;
        public double NewCalibrationX, NewCalibrationY, CalibrationX, CalibrationY;

        /// <summary>
        /// Starts the camera; player A's is Form1's videoSource1 while it runs.
        /// </summary>
        partial void StartCamera()
        {
            videoSource = FindCamera();
            if (videoSource == null) return;
            videoSource.NewFrame += videoSource_NewFrame;
            videoSource.Start();
            if (lightgunOwner == Owner.LightgunA) form.videoSource1 = videoSource;
        }

        VideoCaptureDevice FindCamera()
        {
            foreach (FilterInfo camera in new FilterInfoCollection(FilterCategory.VideoInputDevice))
            {
                if (camera.Name == stringTargetCamera) return new VideoCaptureDevice(camera.MonikerString);
            }
            return null;
        }

        /// <summary>
        /// Waits for the camera's last frame: the frame handler never waits on the form's thread,
        /// so this may run there.
        /// </summary>
        partial void StopCamera()
        {
            if (videoSource == null) return;
            if (form.videoSource1 == videoSource) form.videoSource1 = null;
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

        /// <summary>
        /// The camera the Main tab's settings act on: the running camera, or while the gun sleeps
        /// the camera of its name; none once the gun is killed or when no camera has its name.
        /// </summary>
        VideoCaptureDevice Camera()
        {
            if (boolLightgunKilled) return null;
            return videoSource ?? FindCamera();
        }

        /// <summary>
        /// Brightness and contrast are video properties, exposure a camera-control property, read
        /// into and set from the gun's strings (the handlers show them or fill them first). Text
        /// that is empty, not a number or out of range is not set.
        /// </summary>
        string GetVideoProperty(VideoProcAmpProperty property, string text)
        {
            VideoCaptureDevice camera = Camera();
            if (camera == null) return text;
            int value;
            VideoProcAmpFlags flags;
            camera.GetVideoProperty(property, out value, out flags);
            return value.ToString();
        }

        void SetVideoProperty(VideoProcAmpProperty property, string text)
        {
            VideoCaptureDevice camera = Camera();
            short value;
            if (camera != null && short.TryParse(text, out value))
            {
                camera.SetVideoProperty(property, value, VideoProcAmpFlags.Manual);
            }
        }

        public void GetCameraBrightness() { stringCameraBrightness = GetVideoProperty(VideoProcAmpProperty.Brightness, stringCameraBrightness); }
        public void SetCameraBrightness() { SetVideoProperty(VideoProcAmpProperty.Brightness, stringCameraBrightness); }
        public void GetCameraContrast() { stringCameraContrast = GetVideoProperty(VideoProcAmpProperty.Contrast, stringCameraContrast); }
        public void SetCameraContrast() { SetVideoProperty(VideoProcAmpProperty.Contrast, stringCameraContrast); }

        public void GetCameraExposure()
        {
            VideoCaptureDevice camera = Camera();
            if (camera == null) return;
            int value;
            CameraControlFlags flags;
            camera.GetCameraProperty(CameraControlProperty.Exposure, out value, out flags);
            stringCameraExposure = value.ToString();
        }

        public void SetCameraExposure()
        {
            VideoCaptureDevice camera = Camera();
            short value;
            if (camera != null && short.TryParse(stringCameraExposure, out value))
            {
                camera.SetCameraProperty(CameraControlProperty.Exposure, value, CameraControlFlags.Manual);
            }
        }

        /// <summary>
        /// Hue, saturation and white balance read into and set from the owner's boxes (txtHue or
        /// txtHueB, ...), as Form1's own GetHue/SetHue do for videoSource1.
        /// </summary>
        TextBox OwnersBox(TextBox boxA, TextBox boxB)
        {
            return lightgunOwner == Owner.LightgunB ? boxB : boxA;
        }

        public void GetHue() { TextBox box = OwnersBox(form.txtHue, form.txtHueB); box.Text = GetVideoProperty(VideoProcAmpProperty.Hue, box.Text); }
        public void SetHue() { SetVideoProperty(VideoProcAmpProperty.Hue, OwnersBox(form.txtHue, form.txtHueB).Text); }
        public void GetSaturation() { TextBox box = OwnersBox(form.txtSaturation, form.txtSaturationB); box.Text = GetVideoProperty(VideoProcAmpProperty.Saturation, box.Text); }
        public void SetSaturation() { SetVideoProperty(VideoProcAmpProperty.Saturation, OwnersBox(form.txtSaturation, form.txtSaturationB).Text); }
        public void GetWhiteBal() { TextBox box = OwnersBox(form.txtWhiteBal, form.txtWhiteBalB); box.Text = GetVideoProperty(VideoProcAmpProperty.WhiteBalance, box.Text); }
        public void SetWhiteBal() { SetVideoProperty(VideoProcAmpProperty.WhiteBalance, OwnersBox(form.txtWhiteBal, form.txtWhiteBalB).Text); }

        /// <summary>
        /// The camera's property page (Main tab, Camera Controls).
        /// </summary>
        public void LaunchCameraControls()
        {
            VideoCaptureDevice camera = Camera();
            if (camera != null) camera.DisplayPropertyPage(form.Handle);
        }
    }
}
