// Stand-in for LightgunMono's V4L2 camera capture library (the camera is a device). The device string
// names an image file on this machine; every frame is that file, read again and scaled to the asked size.
// GetFrame mode 1 gives the frame decoded as BGR24 rows with the stride of a 24bpp Bitmap, mode 0 the
// frame as JPEG bytes. The camera controls keep the values set. A missing file gives empty frames.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace LightgunMono
{
    public struct videoframeBuffer
    {
        public IntPtr Data;
        public int Size;
    }

    public static class CameraInterface
    {
        private class Camera
        {
            public string Device;
            public int Width, Height;
            public string Encoding;
            public IntPtr Buffer = IntPtr.Zero;
            public int BufferSize;
            public Dictionary<string, int> Controls = new Dictionary<string, int>();
        }

        public static void StartCamera(ref IntPtr camera, string device, uint width, uint height, string encoding)
        {
            var cam = new Camera { Device = device, Width = (int)width, Height = (int)height, Encoding = encoding };
            camera = GCHandle.ToIntPtr(GCHandle.Alloc(cam));
        }

        public static videoframeBuffer GetFrame(IntPtr camera, int mode)
        {
            Camera cam = (Camera)GCHandle.FromIntPtr(camera).Target;
            var frame = new videoframeBuffer();
            if (!File.Exists(cam.Device)) return frame;
            byte[] bytes;
            using (var source = Image.FromFile(cam.Device))
            using (var bm = new Bitmap(cam.Width, cam.Height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bm)) g.DrawImage(source, 0, 0, cam.Width, cam.Height);
                if (mode == 1)
                {
                    BitmapData data = bm.LockBits(new Rectangle(0, 0, cam.Width, cam.Height), ImageLockMode.ReadOnly, bm.PixelFormat);
                    bytes = new byte[data.Stride * cam.Height];
                    Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                    bm.UnlockBits(data);
                }
                else
                {
                    var jpeg = new MemoryStream();
                    bm.Save(jpeg, ImageFormat.Jpeg);
                    bytes = jpeg.ToArray();
                }
            }
            // One buffer per camera, reused like a capture buffer: valid until the next frame.
            if (cam.BufferSize < bytes.Length)
            {
                if (cam.Buffer != IntPtr.Zero) Marshal.FreeHGlobal(cam.Buffer);
                cam.Buffer = Marshal.AllocHGlobal(bytes.Length);
                cam.BufferSize = bytes.Length;
            }
            Marshal.Copy(bytes, 0, cam.Buffer, bytes.Length);
            frame.Data = cam.Buffer;
            frame.Size = bytes.Length;
            return frame;
        }

        public static void StopCamera(IntPtr camera)
        {
            GCHandle handle = GCHandle.FromIntPtr(camera);
            Camera cam = (Camera)handle.Target;
            if (cam.Buffer != IntPtr.Zero) Marshal.FreeHGlobal(cam.Buffer);
            handle.Free();
        }

        private static void SetControl(IntPtr camera, string name, int value)
        {
            ((Camera)GCHandle.FromIntPtr(camera).Target).Controls[name] = value;
        }
        public static void SetCameraControlExposureAuto(int value, IntPtr camera) { SetControl(camera, "exposure_auto", value); }
        public static void SetCameraControlExposure(int value, IntPtr camera) { SetControl(camera, "exposure", value); }
        public static void SetCameraControlBrightness(int value, IntPtr camera) { SetControl(camera, "brightness", value); }
        public static void SetCameraControlContrast(int value, IntPtr camera) { SetControl(camera, "contrast", value); }
        public static void SetCameraControlSaturation(int value, IntPtr camera) { SetControl(camera, "saturation", value); }
        public static void SetCameraControlHue(int value, IntPtr camera) { SetControl(camera, "hue", value); }
        public static void SetCameraControlWhiteBalanceAuto(int value, IntPtr camera) { SetControl(camera, "white_balance_temperature_auto", value); }
        public static void SetCameraControlWhiteBalance(int value, IntPtr camera) { SetControl(camera, "white_balance_temperature", value); }
    }
}
