using System;
using System.Collections.Generic;

namespace AForge.Video
{
    public interface IVideoSource { } // only as the type of VideoSourcePlayer.VideoSource (assigned videoSource1 / null)
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice;
    }
    public class FilterInfo
    {
        public string Name { get { throw new System.NotImplementedException(); } }
    }
    public class FilterInfoCollection : System.Collections.IEnumerable // foreach (FilterInfo camera in cameras)
    {
        public FilterInfoCollection(Guid category) { throw new System.NotImplementedException(); }
        public int Count { get { throw new System.NotImplementedException(); } }
        public FilterInfo this[int index] { get { throw new System.NotImplementedException(); } }
        public System.Collections.IEnumerator GetEnumerator() { throw new System.NotImplementedException(); }
    }
    public enum CameraControlProperty { Exposure, Roll, Zoom }
    public enum CameraControlFlags { Auto, Manual }
    public enum VideoProcAmpProperty { Hue, Saturation, WhiteBalance, Sharpness }
    public enum VideoProcAmpFlags { Manual }
    public class VideoCaptureDevice : AForge.Video.IVideoSource // type of the (undeclared) Form1.videoSource1 field
    {
        public bool IsRunning { get { throw new System.NotImplementedException(); } }
        public bool GetCameraProperty(CameraControlProperty property, out int value, out CameraControlFlags controlFlags) { throw new System.NotImplementedException(); }
        public bool SetCameraProperty(CameraControlProperty property, int value, CameraControlFlags controlFlags) { throw new System.NotImplementedException(); }
        public bool GetVideoProperty(VideoProcAmpProperty property, out int value, out VideoProcAmpFlags controlFlags) { throw new System.NotImplementedException(); }
        public bool SetVideoProperty(VideoProcAmpProperty property, int value, VideoProcAmpFlags controlFlags) { throw new System.NotImplementedException(); }
    }
}

namespace AForge.Controls
{
    public class VideoSourcePlayer : System.Windows.Forms.Control // type of the (undeclared) Form1.videoSourcePlayer1 field; designer sets BackColor, ForeColor, Location, Margin, Name, Size, TabIndex, Visible (all inherited from Control) and adds it to tabMisc.Controls
    {
        public AForge.Video.IVideoSource VideoSource { get { throw new System.NotImplementedException(); } set { } }
    }
}
