using System;
using System.Collections.Generic;

namespace TurboJpegWrapper
{
    public static class TJInitializer
    {
        public static void Initialize(string arg1, object arg2) { throw new System.NotImplementedException(); } // called as Initialize(null, null): two nullable reference parameters
    }
    public enum TJPixelFormats { TJPF_BGR }
    public enum TJFlags { FASTDCT }
    public class DecompressedImage // name invented: whatever Decompress returns; only .Data is read
    {
        public byte[] Data { get { throw new System.NotImplementedException(); } }
    }
    public class TJDecompressor
    {
        public TJDecompressor() { throw new System.NotImplementedException(); }
        public DecompressedImage Decompress(IntPtr jpegBuf, ulong jpegBufSize, TJPixelFormats destPixelFormat, TJFlags flags) { throw new System.NotImplementedException(); }
    }
}

namespace TurboJpeg { internal static class NamespaceMarker { } } // Form1.cs: `using TurboJpeg;` is the only reference
