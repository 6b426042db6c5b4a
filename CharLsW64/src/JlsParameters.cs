using System;
using System.Runtime.InteropServices;

namespace CharLsW64
{
    /// <summary>
    /// Interleave mode of a JPEG-LS scan (CharLS interleavemode / charls_interleave_mode).
    /// </summary>
    public enum interleavemode
    {
        ILV_NONE = 0,
        ILV_LINE = 1,
        ILV_SAMPLE = 2
    }

    /// <summary>
    /// Region of interest for JpegLsDecodeRect (CharLS JlsRect).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct JlsRect
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
    }

    /// <summary>
    /// JPEG-LS preset coding parameters (CharLS JlsCustomParameters); all 0 selects the defaults.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct JlsCustomParameters
    {
        public int MAXVAL;
        public int T1;
        public int T2;
        public int T3;
        public int RESET;
    }

    /// <summary>
    /// JFIF parameters (CharLS 2.x JfifParameters). 64-bit copy: the thumbnail pointer is 8 bytes (IntPtr).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct JfifParameters
    {
        public int version;
        public int units;
        public int Xdensity;
        public int Ydensity;
        public int Xthumbnail;
        public int Ythumbnail;
        public IntPtr thumbnail;
    }

    /// <summary>
    /// CharLS JlsParameters in the order of the C struct (2.x names in the comments):
    /// width, height, bitsPerSample, stride (bytes per line), components, allowedLossyError,
    /// interleaveMode, colorTransformation, outputBgr, custom, jfif.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct JlsParameters
    {
        public int width;
        public int height;
        public int bitspersample;
        public int bytesperline;
        public int components;
        public int allowedlossyerror;
        public interleavemode ilv;
        public int colorTransform;
        public byte outputBgr;
        public JlsCustomParameters custom;
        public JfifParameters jfif;
    }
}
