/*
 * Declares the native FreeImage calls and enum values used to decode and encode JPEG and JPEG 2000
 * through in-memory streams. A typical path opens a memory stream, loads or allocates a dib, reads
 * its scan lines or saves it to the stream, then acquires the encoded bytes. Every dib and stream
 * must then be released with FreeImage_Unload and FreeImage_CloseMemory.
 */
using System;
using System.Runtime.InteropServices;

namespace img_prinerix
{
    /// <summary>
    /// FreeImage 3 (libfreeimage3: libfreeimage.so.3 through img_prinerix.dll.config) の
    /// P/Invoke 宣言: the memory stream, load / save and pixel access calls Plane uses for JPEG
    /// and JPEG 2000.
    /// </summary>
    internal static class FreeImageNative
    {
        /// <summary>
        /// Every DllImport below uses this name, so changing it rebinds all of them.
        /// </summary>
        private const string strFi = "FreeImage";

        // FREE_IMAGE_FORMAT
        public const int FIF_UNKNOWN = -1;
        /// <summary>
        /// These values are passed as the fif argument; FIF_UNKNOWN is what
        /// FreeImage_GetFileTypeFromMemory returns for an unrecognised stream.
        /// </summary>
        public const int FIF_JPEG = 2;
        public const int FIF_J2K = 30;
        public const int FIF_JP2 = 31;
        // FREE_IMAGE_TYPE
        public const int FIT_BITMAP = 1;
        public const int FIT_UINT16 = 2;
        public const int FIT_INT16 = 3;
        public const int FIT_RGB16 = 9;
        public const int FIT_RGBA16 = 10;
        // FREE_IMAGE_COLOR_TYPE
        public const int FIC_MINISBLACK = 1;
        // load flag: exact (ISLOW) DCT
        public const int JPEG_ACCURATE = 0x0002;
        // save flags
        public const int JPEG_QUALITYSUPERB = 0x80;
        /// <summary>
        /// These save flags are distinct bits, so they can be OR'ed into one flags value.
        /// </summary>
        public const int JPEG_BASELINE = 0x40000;
        public const int JPEG_SUBSAMPLING_444 = 0x10000;
        /// <summary>J2K save flag: compression rate X:1; 1 is lossless, 0 (J2K_DEFAULT) 16:1.</summary>
        public const int J2K_LOSSLESS = 1;
        public const int J2K_DEFAULT = 0;

        /// <summary>
        /// Opening a stream over a caller's buffer does not copy it, so the buffer must stay pinned
        /// until FreeImage_CloseMemory.
        /// </summary>
        [DllImport(strFi)] public static extern IntPtr FreeImage_OpenMemory(IntPtr data, uint size_in_bytes);
        [DllImport(strFi)] public static extern void FreeImage_CloseMemory(IntPtr stream);
        [DllImport(strFi)] public static extern int FreeImage_GetFileTypeFromMemory(IntPtr stream, int size);
        [DllImport(strFi)] public static extern IntPtr FreeImage_LoadFromMemory(int fif, IntPtr stream, int flags);
        /// <summary>
        /// This returns the C BOOL as an int, which is nonzero on success.
        /// </summary>
        [DllImport(strFi)] public static extern int FreeImage_SaveToMemory(int fif, IntPtr dib, IntPtr stream, int flags);
        /// <summary>
        /// The returned pointer points into the stream's own buffer, so the bytes must be copied
        /// before the stream is closed.
        /// </summary>
        [DllImport(strFi)] public static extern int FreeImage_AcquireMemory(IntPtr stream, ref IntPtr data, ref uint size_in_bytes);
        [DllImport(strFi)] public static extern IntPtr FreeImage_AllocateT(int type, int width, int height, int bpp, uint red_mask, uint green_mask, uint blue_mask);
        [DllImport(strFi)] public static extern void FreeImage_Unload(IntPtr dib);
        [DllImport(strFi)] public static extern int FreeImage_GetImageType(IntPtr dib);
        [DllImport(strFi)] public static extern int FreeImage_GetColorType(IntPtr dib);
        [DllImport(strFi)] public static extern uint FreeImage_GetBPP(IntPtr dib);
        [DllImport(strFi)] public static extern uint FreeImage_GetWidth(IntPtr dib);
        [DllImport(strFi)] public static extern uint FreeImage_GetHeight(IntPtr dib);
        /// <summary>Scan line start; line 0 is the bottom row.</summary>
        [DllImport(strFi)] public static extern IntPtr FreeImage_GetScanLine(IntPtr dib, int scanline);
        /// <summary>
        /// These conversions return a new dib, or IntPtr.Zero on failure, and leave the input
        /// alive, so both dibs need FreeImage_Unload.
        /// </summary>
        [DllImport(strFi)] public static extern IntPtr FreeImage_ConvertTo24Bits(IntPtr dib);
        [DllImport(strFi)] public static extern IntPtr FreeImage_ConvertToGreyscale(IntPtr dib);
    }
}
