// Stand-in for TurboJpegWrapper (the .NET wrapper of libjpeg-turbo), written from the project's callers only:
// decodes through Debian's libturbojpeg (libturbojpeg.so.0, package libturbojpeg0) with P/Invoke.
using System;
using System.Runtime.InteropServices;

namespace TurboJpegWrapper
{
    public static class TJInitializer
    {
        // The library is found by its soname; nothing to set up.
        public static void Initialize(string arg1, object arg2) { }
    }

    // Values as libturbojpeg defines them, passed to it unchanged.
    public enum TJPixelFormats { TJPF_BGR = 1 }
    public enum TJFlags { FASTDCT = 2048 }

    public class DecompressedImage // name invented: whatever Decompress returns; only .Data is read
    {
        public DecompressedImage(byte[] data) { Data = data; }
        public byte[] Data { get; private set; } // packed rows (stride = width * 3 for TJPF_BGR), top row first
    }

    public class TJDecompressor : IDisposable
    {
        private const string Lib = "libturbojpeg.so.0";
        [DllImport(Lib)] private static extern IntPtr tjInitDecompress();
        [DllImport(Lib)] private static extern int tjDecompressHeader3(IntPtr handle, IntPtr jpegBuf, UIntPtr jpegSize, out int width, out int height, out int jpegSubsamp, out int jpegColorspace);
        [DllImport(Lib)] private static extern int tjDecompress2(IntPtr handle, IntPtr jpegBuf, UIntPtr jpegSize, byte[] dstBuf, int width, int pitch, int height, int pixelFormat, int flags);
        [DllImport(Lib)] private static extern int tjDestroy(IntPtr handle);

        private IntPtr handle;

        public TJDecompressor()
        {
            handle = tjInitDecompress();
            if (handle == IntPtr.Zero) throw new InvalidOperationException("tjInitDecompress failed");
        }

        ~TJDecompressor() { Dispose(); }

        public void Dispose()
        {
            if (handle != IntPtr.Zero) tjDestroy(handle);
            handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        public DecompressedImage Decompress(IntPtr jpegBuf, ulong jpegBufSize, TJPixelFormats destPixelFormat, TJFlags flags)
        {
            int width, height, subsamp, colorspace;
            if (tjDecompressHeader3(handle, jpegBuf, (UIntPtr)jpegBufSize, out width, out height, out subsamp, out colorspace) != 0)
                throw new InvalidOperationException("tjDecompressHeader3 failed: not a JPEG image");
            byte[] data = new byte[width * height * 3];
            if (tjDecompress2(handle, jpegBuf, (UIntPtr)jpegBufSize, data, width, 0, height, (int)destPixelFormat, (int)flags) != 0)
                throw new InvalidOperationException("tjDecompress2 failed");
            return new DecompressedImage(data);
        }
    }
}
