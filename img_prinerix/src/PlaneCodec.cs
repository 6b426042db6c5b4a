/*
 * Converts between compressed pixel data and Plane objects. JPEG-LS goes through a CharLS wrapper
 * chosen by process bitness, lossless JPEG through the IJG wrapper, and JPEG and JPEG 2000 through
 * FreeImage; DICOM RLE is unpacked in managed code. Decoders take the bytes out of a bString and
 * decode them into a flat sample buffer. They then reorder component-by-component layouts into
 * pixel-by-pixel order, sign-extend samples when asked and wrap the result in a Plane carrying the
 * rescale slope and intercept. Encoders copy the Plane's raw array into the layout the codec
 * expects. JPEG-LS and FreeImage output is padded to an even length. Every FreeImage bitmap,
 * memory stream and pinned handle is released in a finally block.
 */
using System;
using System.Runtime.InteropServices;

using buf_prinerix;

namespace img_prinerix
{
    /// <summary>
    /// 圧縮画素データ ⇔ Plane: JPEG-LS (CharLsW32 / CharLsW64 over CharLS), lossless JPEG
    /// (IjgLessW32 over the IJGWin3232 native library), JPEG and JPEG 2000 (FreeImage) and DICOM
    /// RLE. Decoders return null with strErrOut set on failure; encoders return null with
    /// strErrOut set.
    /// </summary>
    public partial class Plane
    {
        //= JPEG-LS (CharLS) ==============================================================
        /// <summary>
        /// JPEG-LS codestream → Plane. Up to 8 bits a sample gives byte samples, 9 to 16 gives
        /// 16-bit samples; b3SgnArg tru makes them signed (values of fewer bits than the sample
        /// are sign-extended from their top bit), fls or no unsigned.
        /// </summary>
        public static Plane calcPlaneFromBstrImgByCharLs(bString bstrArg, Bool3 b3SgnArg, double dRSArg, double dRIArg, out string strErrOut)
        {
            // A null byte array from the bString is treated as "no data" and reported here, before
            // any codec object is created.
            byte[] abyCmp = abyFromBstr(bstrArg);
            if (abyCmp == null) {
                strErrOut = "JPEG-LS: no compressed data.";
                return null;
            }
            int iW, iH, iBits, iComp;
            bool isIlvNone;
            byte[] a8;
            ushort[] a16;
            // lsDecode returns true on failure and has already set strErrOut, so the method only
            // returns null. On success a8 holds the samples for depths up to 8 bits and a16 holds
            // them for deeper samples.
            if (lsDecode(abyCmp, out iW, out iH, out iBits, out iComp, out isIlvNone, out a8, out a16, out strErrOut)) {
                return null;
            }
            // Only Bool3.tru gives signed samples; fls and any other value give unsigned ones.
            bool isSgn = (b3SgnArg == Bool3.tru);
            // The pixel count is computed as a long so that large frames do not overflow int
            // before the array sizes are multiplied by the component count.
            long lPx = (long)iW * iH;
            // Up to 8 bits a sample uses the byte buffer; 9 to 16 bits use the ushort buffer
            // further down.
            if (iBits <= 8) {
                if (isSgn) {
                    sbyte[] asb = new sbyte[lPx * iComp];
                    for (long p = 0; p < lPx; p++) {
                        for (int s = 0; s < iComp; s++) {
                            // Each sample is sign-extended from its real bit depth before the
                            // cast. With 7 bits, 0x7F becomes -1, not 127.
                            asb[s + iComp * p] = (sbyte)signExt(a8[lSrcOf(p, s, isIlvNone, lPx, iComp)], iBits);
                        }
                    }
                    return new Plane(asb, iH, iW, iComp, dRSArg, dRIArg);
                }
                // For interleaved data, or a single component, the decoded buffer is already in
                // pixel order and is handed to the Plane without a copy.
                byte[] aby = a8;
                if (isIlvNone && 1 < iComp) {
                    aby = new byte[lPx * iComp];
                    for (long p = 0; p < lPx; p++) {
                        for (int s = 0; s < iComp; s++) { aby[s + iComp * p] = a8[lSrcOf(p, s, isIlvNone, lPx, iComp)]; }
                    }
                }
                return new Plane(aby, iH, iW, iComp, dRSArg, dRIArg);
            }
            // From here on the depth is 9 to 16 bits. The same reordering and sign extension are
            // applied to the ushort buffer.
            if (isSgn) {
                short[] ash = new short[lPx * iComp];
                for (long p = 0; p < lPx; p++) {
                    for (int s = 0; s < iComp; s++) {
                        // With 12 bits, the raw value 4095 becomes -1 and 2047 stays 2047.
                        ash[s + iComp * p] = (short)signExt(a16[lSrcOf(p, s, isIlvNone, lPx, iComp)], iBits);
                    }
                }
                return new Plane(ash, iH, iW, iComp, dRSArg, dRIArg);
            }
            ushort[] aus = a16;
            if (isIlvNone && 1 < iComp) {
                aus = new ushort[lPx * iComp];
                for (long p = 0; p < lPx; p++) {
                    for (int s = 0; s < iComp; s++) { aus[s + iComp * p] = a16[lSrcOf(p, s, isIlvNone, lPx, iComp)]; }
                }
            }
            return new Plane(aus, iH, iW, iComp, dRSArg, dRIArg);
        }

        // 成分ごと (ILV_NONE) なら画素ごとへ並べ替える: the index of sample s of pixel p in the decoded buffer
        private static long lSrcOf(long p, int s, bool isIlvNone, long lPx, int iComp)
        {
            // For ILV_NONE the components are stored one whole plane after another; otherwise they
            // are interleaved per pixel. With 4 pixels and 3 components, pixel 2 sample 1 is at 2
            // + 4 * 1 = 6 in the planar layout and at 1 + 3 * 2 = 7 in the interleaved one.
            return isIlvNone ? p + lPx * s : s + (long)iComp * p;
        }

        /// <summary>Bytes a sample (1 or 2) of a JPEG-LS codestream, or -1 if its header cannot be read.</summary>
        public static int calcDepthOfCharLs(bString bstrArg, bool isSignedArg)
        {
            byte[] abyCmp = abyFromBstr(bstrArg);
            if (abyCmp == null) { return -1; }
            string strErr;
            int iBits;
            // An 8-byte IntPtr means a 64-bit process, which needs the 64-bit CharLS wrapper; the
            // 32-bit wrapper is used otherwise.
            if (IntPtr.Size == 8) {
                CharLsW64.CharLsW ls = new CharLsW64.CharLsW();
                ls.abyCmp = abyCmp;
                // Only the header is read, so the bit depth is known without decoding the pixels.
                // readHeader returns true on failure.
                if (ls.readHeader(out strErr)) { return -1; }
                iBits = ls.iBitsPerSample;
            } else {
                CharLsW32.CharLsW ls = new CharLsW32.CharLsW();
                ls.abyCmp = abyCmp;
                if (ls.readHeader(out strErr)) { return -1; }
                iBits = ls.iBitsPerSample;
            }
            // Bits are rounded up to whole bytes: 8 bits gives (8 + 7) >> 3 = 1, and 12 bits gives
            // 19 >> 3 = 2.
            return (iBits + 7) >> 3;
        }

        /// <summary>
        /// Plane → JPEG-LS codestream, lossless if iNearArg is 0, else every sample within
        /// ±iNearArg. 8-bit planes are coded with 8 bits, 16-bit planes with 16 (signed samples as
        /// their two's-complement bits); colour samples plane by plane (ILV_NONE). Padded to an
        /// even length.
        /// </summary>
        public static byte[] calcAbyFromPlaneByCharLs(Plane plArg, int iNearArg, out string strErrOut)
        {
            strErrOut = null;
            if (plArg == null) {
                strErrOut = "JPEG-LS: no plane.";
                return null;
            }
            int iDep = plArg.iDepth;
            // Depths above 2 bytes and float planes are rejected because the encoder receives only
            // byte or ushort buffers.
            if (2 < iDep || plArg.m_typ == TypData.TYP_FLOAT) {
                strErrOut = "JPEG-LS: " + (8 * iDep) + "-bit samples can not be coded (8 or 16 bits only).";
                return null;
            }
            int iW = plArg.m_iPxWid, iH = plArg.m_iPxHei, iS = plArg.m_iSmpPerPx;
            long lPx = (long)iW * iH;
            byte[] a8 = null;
            ushort[] a16 = null;
            // Exactly one of a8 and a16 is allocated. Its nullness selects the copy path below and
            // tells the wrapper which depth to encode.
            if (iDep == 1) { a8 = new byte[lPx * iS]; } else { a16 = new ushort[lPx * iS]; }
            byte[] abySrc = new byte[lPx * iS * iDep];
            // The plane's typed array is copied as raw bytes so that signed and unsigned samples
            // of one depth share one path. For 16-bit samples, negative values keep their
            // two's-complement bits.
            Buffer.BlockCopy(plArg.m_ar, 0, abySrc, 0, abySrc.Length);
            // 画素ごと → 成分ごと
            for (long p = 0; p < lPx; p++) {
                for (int s = 0; s < iS; s++) {
                    long lSrc = s + iS * p;
                    // The target index puts every sample s of all pixels in one contiguous run of
                    // lPx values, matching ILV_NONE coding.
                    long lDst = p + lPx * s;
                    // The 16-bit samples are rebuilt from byte pairs at offset 2 * lSrc.
                    if (a8 != null) { a8[lDst] = abySrc[lSrc]; } else { a16[lDst] = BitConverter.ToUInt16(abySrc, (int)(2 * lSrc)); }
                }
            }
            if (IntPtr.Size == 8) {
                CharLsW64.CharLsW ls = new CharLsW64.CharLsW();
                ls.aui8UnCmp = a8;
                ls.aui16UnCmp = a16;
                // The parameters are set after both buffers are assigned, and encode is called
                // only after setPara.
                ls.setPara(iDep, iS, iW, iW, iH, iNearArg);
                // encode returns true on failure with strErrOut set. Its compressed result is read
                // from abyCmp.
                if (ls.encode(out strErrOut)) { return null; }
                return abyEven(ls.abyCmp);
            } else {
                CharLsW32.CharLsW ls = new CharLsW32.CharLsW();
                ls.aui8UnCmp = a8;
                ls.aui16UnCmp = a16;
                ls.setPara(iDep, iS, iW, iW, iH, iNearArg);
                if (ls.encode(out strErrOut)) { return null; }
                return abyEven(ls.abyCmp);
            }
        }

        /// <summary>The bytes padded with a 0 to an even length, as DICOM fragments are.</summary>
        private static byte[] abyEven(byte[] abyArg)
        {
            // Null and even-length input is returned as is, without a copy.
            if (abyArg == null || abyArg.Length % 2 == 0) { return abyArg; }
            // A new array is zero-filled, so a 5-byte codestream becomes 6 bytes ending in 0.
            byte[] aby = new byte[abyArg.Length + 1];
            Array.Copy(abyArg, aby, abyArg.Length);
            return aby;
        }

        /// <summary>Decodes through the CharLS wrapper that fits the process (64- or 32-bit). true on failure.</summary>
        private static bool lsDecode(byte[] abyCmpArg, out int iWOut, out int iHOut, out int iBitsOut, out int iCompOut,
            out bool isIlvNoneOut, out byte[] a8Out, out ushort[] a16Out, out string strErrOut)
        {
            // Both branches copy every output from the wrapper even when decode failed. The caller
            // checks the returned flag before using them.
            bool isErr;
            if (IntPtr.Size == 8) {
                CharLsW64.CharLsW ls = new CharLsW64.CharLsW();
                ls.abyCmp = abyCmpArg;
                isErr = ls.decode(out strErrOut);
                iWOut = ls.iWidth; iHOut = ls.iHeight; iBitsOut = ls.iBitsPerSample; iCompOut = ls.iComponents;
                isIlvNoneOut = ls.isIlvNone; a8Out = ls.aui8UnCmp; a16Out = ls.aui16UnCmp;
            } else {
                CharLsW32.CharLsW ls = new CharLsW32.CharLsW();
                ls.abyCmp = abyCmpArg;
                isErr = ls.decode(out strErrOut);
                iWOut = ls.iWidth; iHOut = ls.iHeight; iBitsOut = ls.iBitsPerSample; iCompOut = ls.iComponents;
                isIlvNoneOut = ls.isIlvNone; a8Out = ls.aui8UnCmp; a16Out = ls.aui16UnCmp;
            }
            return isErr;
        }

        /// <summary>Two's-complement value of the low iBitsArg bits of lArg.</summary>
        private static long signExt(long lArg, int iBitsArg)
        {
            // Zero, negative and 64 or more bits return the value unchanged; this also keeps the
            // shifts below within range.
            if (iBitsArg <= 0 || 64 <= iBitsArg) { return lArg; }
            long lSgn = 1L << (iBitsArg - 1);
            // Bits above the sample width are cleared first, so a value that already carries sign
            // bits gives the same result.
            lArg &= (1L << iBitsArg) - 1;
            // XOR with the sign bit and subtraction map the top half of the range to negatives.
            // With 8 bits, 0xFF gives (255 ^ 128) - 128 = -1.
            return (lArg ^ lSgn) - lSgn;
        }

        //= 可逆 JPEG (IJG lossless) ======================================================
        /// <summary>
        /// Lossless JPEG (process 14) codestream → Plane of 16-bit samples, as the 16-bit IJG
        /// codec gives them (short if isSignedArg, sign-extended from the top bit of the
        /// codestream's precision).
        /// </summary>
        public static Plane calcPlaneFromBstrImgByIjgLess(bString bstrArg, bool isSignedArg, double dRSArg, double dRIArg, out string strErrOut)
        {
            strErrOut = null;
            byte[] abyCmp = abyFromBstr(bstrArg);
            if (abyCmp == null) {
                strErrOut = "Lossless JPEG: no compressed data.";
                return null;
            }
            IjgLessW32.IjgLessW ijg = new IjgLessW32.IjgLessW();
            ijg.abyCmp = abyCmp;
            ijg.strErr = null;
            // The calls short-circuit: the data is read only if the header succeeded. Each returns
            // true on failure, and a missing output buffer also counts as failure.
            if (ijg.IjgLessReadHeader() || ijg.IjgLessReadData() || ijg.aui16UnCmp == null) {
                strErrOut = "Lossless JPEG: the codestream can not be decoded." + (ijg.strErr != null ? "\n" + ijg.strErr : "");
                return null;
            }
            // The stride may exceed the width; it counts pixels per decoded row.
            int iW = ijg.iWidth, iH = ijg.iHeight, iS = ijg.iComponents, iStride = ijg.iStride;
            // The precision is read from the codestream itself so that sign extension uses the
            // coded bit depth rather than the 16-bit buffer width.
            int iBits = iPrecisionOfJpeg(abyCmp);
            ushort[] aus = ijg.aui16UnCmp;
            TypData typ = isSignedArg ? TypData.TYP_SIGN_SHORT : TypData.TYP_UNS_SHORT;
            Plane pl = new Plane(typ, iH, iW, iS, dRSArg, dRIArg);
            for (int h = 0; h < iH; h++) {
                for (int w = 0; w < iW; w++) {
                    for (int s = 0; s < iS; s++) {
                        // The row start uses iStride, not iW, so any extra pixels at the end of
                        // each decoded row are skipped.
                        long lV = aus[s + (long)iS * (w + (long)iStride * h)];
                        // Math.Max keeps the bit count at least 1 when the precision byte reads 0.
                        if (isSignedArg) { lV = signExt(lV, Math.Max(iBits, 1)); }
                        pl.setData(lV, h, w, s);
                    }
                }
            }
            return pl;
        }

        /// <summary>
        /// Plane → lossless JPEG codestream (first-order prediction) through IJGWin3232. 8- and
        /// 16-bit integer planes; signed samples are coded as their two's-complement bits.
        /// </summary>
        public static byte[] calcAbyFromPlaneByIjgLess(Plane plArg, out string strErrOut)
        {
            strErrOut = null;
            if (plArg == null) {
                strErrOut = "Lossless JPEG: no plane.";
                return null;
            }
            int iDep = plArg.iDepth;
            if (2 < iDep) {
                strErrOut = "Lossless JPEG: " + (8 * iDep) + "-bit samples can not be coded (8 or 16 bits only).";
                return null;
            }
            int iW = plArg.m_iPxWid, iH = plArg.m_iPxHei, iS = plArg.m_iSmpPerPx;
            // The IJG wrapper takes 16-bit samples only, so 8-bit planes are widened into this
            // buffer.
            ushort[] aus = new ushort[(long)iW * iH * iS];
            if (iDep == 1) {
                byte[] aby = new byte[aus.LongLength];
                Buffer.BlockCopy(plArg.m_ar, 0, aby, 0, aby.Length);
                bool isSgn = (plArg.m_typ == TypData.TYP_SIGN_CHAR);
                // Signed bytes are sign-extended before widening (0xFF becomes 0xFFFF), while
                // unsigned bytes keep their value (0xFF becomes 0x00FF).
                for (long i = 0; i < aby.LongLength; i++) { aus[i] = isSgn ? (ushort)(short)(sbyte)aby[i] : aby[i]; }
            } else {
                // 16-bit planes are copied byte for byte, twice the sample count.
                Buffer.BlockCopy(plArg.m_ar, 0, aus, 0, 2 * aus.Length);
            }
            IjgLessW32.IjgLessW ijg = new IjgLessW32.IjgLessW();
            ijg.iComponents = iS;
            ijg.iWidth = iW;
            // The plane has no row padding, so the stride equals the width.
            ijg.iStride = iW;
            ijg.iHeight = iH;
            ijg.aui16UnCmp = aus;
            ijg.strErr = null;
            // IjgLessWriteData returns true on failure; a missing output buffer also counts as
            // failure. This output is not padded to an even length.
            if (ijg.IjgLessWriteData() || ijg.abyCmp == null) {
                strErrOut = "Lossless JPEG: the plane can not be encoded." + (ijg.strErr != null ? "\n" + ijg.strErr : "");
                return null;
            }
            return ijg.abyCmp;
        }

        /// <summary>Sample precision P of the first SOF marker of a JPEG codestream, or 16 if none is found.</summary>
        private static int iPrecisionOfJpeg(byte[] abyArg)
        {
            // The loop stops four bytes before the end so that the precision byte at i + 4 can
            // always be read.
            for (int i = 0; i + 4 < abyArg.Length; i++) {
                if (abyArg[i] != 0xFF) { continue; }
                byte byM = abyArg[i + 1];
                // C0 to CF are the SOF markers, except C4 (DHT), C8 (reserved JPG) and CC (DAC).
                // The marker is followed by a 2-byte segment length, then the precision byte.
                if (0xC0 <= byM && byM <= 0xCF && byM != 0xC4 && byM != 0xC8 && byM != 0xCC) {
                    return abyArg[i + 4];
                }
            }
            // If no SOF marker is found, 16 bits are assumed, the width of the IJG output buffer.
            return 16;
        }

        //= JPEG / JPEG 2000 (FreeImage) ==================================================
        /// <summary>
        /// JPEG, JPEG 2000 (J2K codestream or JP2) or any other image FreeImage reads → Plane:
        /// 8-bit grey gives 1 byte sample, colour 3 (R, G, B); 16-bit grey 1 and 16-bit colour 3
        /// 16-bit samples (short if isSignedArg). Rows top down.
        /// </summary>
        public static Plane calcPlaneFromBstrByFreeImage(bString bstrArg, bool isSignedArg, double dRSArg, double dRIArg, out string strErrOut)
        {
            strErrOut = null;
            byte[] aby = abyFromBstr(bstrArg);
            if (aby == null) {
                strErrOut = "FreeImage: no compressed data.";
                return null;
            }
            // fiLoad has already set strErrOut when it returns IntPtr.Zero.
            IntPtr dib = fiLoad(aby, out strErrOut);
            if (dib == IntPtr.Zero) { return null; }
            try {
                return planeFromDib(dib, isSignedArg, dRSArg, dRIArg, out strErrOut);
            } finally {
                // The bitmap is unloaded even if planeFromDib throws; planeFromDib frees only the
                // bitmaps it converts itself.
                FreeImageNative.FreeImage_Unload(dib);
            }
        }

        /// <summary>Bytes a sample (1 or 2) of an image FreeImage reads, or -1 with strErrOut.</summary>
        public static int calcDepthOfFreeImage(bString bstrArg, out string strErrOut)
        {
            strErrOut = null;
            byte[] aby = abyFromBstr(bstrArg);
            if (aby == null) {
                strErrOut = "FreeImage: no compressed data.";
                return -1;
            }
            IntPtr dib = fiLoad(aby, out strErrOut);
            if (dib == IntPtr.Zero) { return -1; }
            try {
                int iType = FreeImageNative.FreeImage_GetImageType(dib);
                // Any type other than a standard bitmap is reported as 2 bytes a sample, including
                // types that planeFromDib does not accept.
                return (iType == FreeImageNative.FIT_BITMAP) ? 1 : 2;
            } finally {
                FreeImageNative.FreeImage_Unload(dib);
            }
        }

        /// <summary>
        /// Plane → JPEG 2000 codestream (jp2kLosslessFi: reversible, jp2kLossyFi: 16:1) or JPEG
        /// (jpegFi: baseline, quality 100, 4:4:4) through FreeImage. 8-bit planes (and JPEG 2000
        /// 16-bit planes, signed samples as their two's-complement bits) of 1 or 3 samples.
        /// </summary>
        public static bString calcBstrFromPl(Plane plArg, TypeImg typImgArg, out string strErrOut)
        {
            strErrOut = null;
            if (plArg == null) {
                strErrOut = "FreeImage: no plane.";
                return null;
            }
            int iDep = plArg.iDepth;
            int iS = plArg.m_iSmpPerPx;
            bool isJpeg = (typImgArg == TypeImg.jpegFi);
            // JPEG accepts only 1-byte samples; JPEG 2000 accepts 1 or 2 bytes. Float planes are
            // refused by both.
            if (plArg.m_typ == TypData.TYP_FLOAT || 2 < iDep || (isJpeg && 1 < iDep)) {
                strErrOut = "FreeImage: " + (8 * iDep) + "-bit samples can not be written as " + (isJpeg ? "JPEG (8 bits only)." : "JPEG 2000 (8 or 16 bits only).");
                return null;
            }
            if (iS != 1 && iS != 3) {
                strErrOut = "FreeImage: " + iS + " samples a pixel can not be written (1 or 3 only).";
                return null;
            }
            int iW = plArg.m_iPxWid, iH = plArg.m_iPxHei;
            int iType, iBpp;
            if (iDep == 1) { iType = FreeImageNative.FIT_BITMAP; iBpp = 8 * iS; }
            else { iType = (iS == 1) ? FreeImageNative.FIT_UINT16 : FreeImageNative.FIT_RGB16; iBpp = 16 * iS; }
            // The masks give the red, green and blue bit positions for colour bitmaps.
            IntPtr dib = FreeImageNative.FreeImage_AllocateT(iType, iW, iH, iBpp, 0x00FF0000, 0x0000FF00, 0x000000FF);
            if (dib == IntPtr.Zero) {
                strErrOut = "FreeImage: can not allocate a " + iW + "x" + iH + " image.";
                return null;
            }
            IntPtr mem = IntPtr.Zero;
            try {
                // The row size in bytes has no padding. Only this many bytes go to each scan line,
                // so any alignment padding FreeImage adds is left untouched.
                int iRowBy = iW * iS * iDep;
                byte[] abyAll = new byte[(long)iRowBy * iH];
                // The whole plane is copied once into bytes, and each row is then taken from this
                // copy so that the channel swap never alters the plane.
                Buffer.BlockCopy(plArg.m_ar, 0, abyAll, 0, abyAll.Length);
                byte[] abyRow = new byte[iRowBy];
                for (int h = 0; h < iH; h++) {
                    Array.Copy(abyAll, (long)iRowBy * h, abyRow, 0, iRowBy);
                    if (iDep == 1 && iS == 3) {
                        // FreeImage 24-bit lines are B, G, R
                        for (int w = 0; w < iW; w++) {
                            byte by = abyRow[3 * w];
                            abyRow[3 * w] = abyRow[3 * w + 2];
                            abyRow[3 * w + 2] = by;
                        }
                    }
                    Marshal.Copy(abyRow, 0, FreeImageNative.FreeImage_GetScanLine(dib, iH - 1 - h), iRowBy);
                }
                // A stream opened with no buffer and size 0 is a growable output stream owned by
                // FreeImage.
                mem = FreeImageNative.FreeImage_OpenMemory(IntPtr.Zero, 0);
                int iFif = isJpeg ? FreeImageNative.FIF_JPEG : FreeImageNative.FIF_J2K;
                int iFlags = isJpeg ? (FreeImageNative.JPEG_QUALITYSUPERB | FreeImageNative.JPEG_BASELINE | FreeImageNative.JPEG_SUBSAMPLING_444)
                    : (typImgArg == TypeImg.jp2kLosslessFi ? FreeImageNative.J2K_LOSSLESS : FreeImageNative.J2K_DEFAULT);
                // SaveToMemory returns 0 on failure.
                if (0 == FreeImageNative.FreeImage_SaveToMemory(iFif, dib, mem, iFlags)) {
                    strErrOut = "FreeImage: the image can not be written as " + typImgArg + ".";
                    return null;
                }
                IntPtr pData = IntPtr.Zero;
                uint uiLen = 0;
                // The pointer refers to FreeImage's own buffer, which is valid only until
                // CloseMemory in the finally block. The data must therefore be copied before
                // returning.
                if (0 == FreeImageNative.FreeImage_AcquireMemory(mem, ref pData, ref uiLen) || uiLen == 0) {
                    strErrOut = "FreeImage: no output.";
                    return null;
                }
                // DICOM fragments have an even length
                byte[] abyOut = new byte[uiLen + (uiLen & 1)];
                Marshal.Copy(pData, abyOut, 0, (int)uiLen);
                return new bString(new bBuf(abyOut));
            } catch (Exception ex) {
                strErrOut = "FreeImage: " + ex.Message;
                return null;
            } finally {
                if (mem != IntPtr.Zero) { FreeImageNative.FreeImage_CloseMemory(mem); }
                FreeImageNative.FreeImage_Unload(dib);
            }
        }

        /// <summary>Loads an image from memory; IntPtr.Zero with strErrOut on failure.</summary>
        private static IntPtr fiLoad(byte[] abyArg, out string strErrOut)
        {
            strErrOut = null;
            // The array is pinned so that FreeImage can read it in place for as long as the memory
            // stream is open.
            GCHandle gch = GCHandle.Alloc(abyArg, GCHandleType.Pinned);
            IntPtr mem = IntPtr.Zero;
            try {
                mem = FreeImageNative.FreeImage_OpenMemory(gch.AddrOfPinnedObject(), (uint)abyArg.Length);
                // The format is detected from the data, so any type FreeImage knows is accepted,
                // not just JPEG.
                int iFif = FreeImageNative.FreeImage_GetFileTypeFromMemory(mem, 0);
                if (iFif == FreeImageNative.FIF_UNKNOWN) {
                    strErrOut = "FreeImage: unknown image format.";
                    return IntPtr.Zero;
                }
                // JPEG gets the accurate decoding flag; other formats use the default flags.
                IntPtr dib = FreeImageNative.FreeImage_LoadFromMemory(iFif, mem, iFif == FreeImageNative.FIF_JPEG ? FreeImageNative.JPEG_ACCURATE : 0);
                if (dib == IntPtr.Zero) {
                    strErrOut = "FreeImage: the image can not be decoded.";
                }
                return dib;
            } catch (Exception ex) {
                strErrOut = "FreeImage: " + ex.Message;
                return IntPtr.Zero;
            } finally {
                // Both the stream and the pin are released on every path, and the decoded bitmap
                // does not depend on them afterwards.
                if (mem != IntPtr.Zero) { FreeImageNative.FreeImage_CloseMemory(mem); }
                gch.Free();
            }
        }

        /// <summary>FreeImage bitmap → Plane (see calcPlaneFromBstrByFreeImage).</summary>
        private static Plane planeFromDib(IntPtr dibArg, bool isSignedArg, double dRSArg, double dRIArg, out string strErrOut)
        {
            strErrOut = null;
            IntPtr dibConv = IntPtr.Zero;
            try {
                // dib is switched to the converted copy when one is made; dibArg stays owned by
                // the caller.
                IntPtr dib = dibArg;
                int iType = FreeImageNative.FreeImage_GetImageType(dib);
                int iBpp = (int)FreeImageNative.FreeImage_GetBPP(dib);
                int iDep, iS;
                if (iType == FreeImageNative.FIT_BITMAP) {
                    // Only 8-bit greyscale with black at zero stays one sample. Palette and other
                    // non-24-bit standard bitmaps are converted to 24-bit colour.
                    bool isGrey8 = (iBpp == 8 && FreeImageNative.FreeImage_GetColorType(dib) == FreeImageNative.FIC_MINISBLACK);
                    if (!isGrey8 && iBpp != 24) {
                        dibConv = FreeImageNative.FreeImage_ConvertTo24Bits(dib);
                        if (dibConv == IntPtr.Zero) {
                            strErrOut = "FreeImage: can not convert a " + iBpp + "-bit image.";
                            return null;
                        }
                        dib = dibConv;
                    }
                    iDep = 1;
                    iS = isGrey8 ? 1 : 3;
                } else if (iType == FreeImageNative.FIT_UINT16 || iType == FreeImageNative.FIT_INT16) {
                    // Signed and unsigned 16-bit grey are treated alike; signedness comes only
                    // from isSignedArg.
                    iDep = 2; iS = 1;
                } else if (iType == FreeImageNative.FIT_RGB16 || iType == FreeImageNative.FIT_RGBA16) {
                    iDep = 2; iS = 3;
                } else {
                    strErrOut = "FreeImage: image type " + iType + " is not supported.";
                    return null;
                }
                int iW = (int)FreeImageNative.FreeImage_GetWidth(dib);
                int iH = (int)FreeImageNative.FreeImage_GetHeight(dib);
                // RGBA16 source pixels hold 4 samples, of which only the first 3 are kept, so the
                // alpha channel is dropped.
                int iSrcPx = (iType == FreeImageNative.FIT_RGBA16) ? 4 : iS;
                // Only the unpadded width of each scan line is read into this buffer.
                byte[] abyLine = new byte[iW * iSrcPx * iDep];
                byte[] abyAll = new byte[(long)iW * iH * iS * iDep];
                for (int h = 0; h < iH; h++) {
                    Marshal.Copy(FreeImageNative.FreeImage_GetScanLine(dib, iH - 1 - h), abyLine, 0, abyLine.Length);
                    for (int w = 0; w < iW; w++) {
                        for (int s = 0; s < iS; s++) {
                            // 24-bit FreeImage lines are B, G, R; 48/64-bit ones R, G, B(, A)
                            int iSrcS = (iDep == 1 && iS == 3) ? 2 - s : s;
                            for (int b = 0; b < iDep; b++) {
                                // Bytes of one sample are copied in their stored order. For 16-bit
                                // RGB pixel w = 1, sample s = 2, byte b = 1 goes from line offset
                                // 2 * (2 + 3 * 1) + 1 = 11.
                                abyAll[iDep * (s + iS * (w + (long)iW * h)) + b] = abyLine[iDep * (iSrcS + iSrcPx * w) + b];
                            }
                        }
                    }
                }
                TypData typ = (iDep == 1) ? (isSignedArg ? TypData.TYP_SIGN_CHAR : TypData.TYP_UNS_CHAR)
                    : (isSignedArg ? TypData.TYP_SIGN_SHORT : TypData.TYP_UNS_SHORT);
                Plane pl = new Plane(typ, iH, iW, iS, dRSArg, dRIArg);
                // The assembled bytes are copied over the new Plane's array; the Plane type chosen
                // above decides how they are read.
                Buffer.BlockCopy(abyAll, 0, pl.m_ar, 0, abyAll.Length);
                return pl;
            } finally {
                // Only the bitmap made by ConvertTo24Bits is unloaded here, on every path.
                if (dibConv != IntPtr.Zero) { FreeImageNative.FreeImage_Unload(dibConv); }
            }
        }

        //= RLE ===========================================================================
        /// <summary>
        /// DICOM RLE Lossless (PS3.5 Annex G) フレーム → 画素データ of iLenPlaneArg bytes,
        /// little endian, pixel by pixel (Planar Configuration 0, as DCMTK's dcmcrle declares
        /// its colour output; the caller reads it as the data set's Planar Configuration says).
        /// The segments
        /// are the byte planes, most significant byte first within each sample; N segments are
        /// 3 samples of N / 3 bytes when N is a multiple of 3, else 1 sample of N bytes. A broken
        /// header or segment gives an empty array (shorter than the frame, so the caller reports
        /// it).
        /// </summary>
        public static byte[] decodeBstrInRleIntoAby(bString bstrArg, int iLenPlaneArg)
        {
            byte[] aby = abyFromBstr(bstrArg);
            // The 64-byte RLE header must be present. A non-positive frame length gives an empty
            // array as well.
            if (aby == null || aby.Length < 64 || iLenPlaneArg <= 0) { return new byte[0]; }
            // The first header word is the segment count, followed by up to 15 segment offsets.
            int iSeg = BitConverter.ToInt32(aby, 0);
            // The frame must split evenly into segments, since each segment holds one byte of
            // every pixel.
            if (iSeg < 1 || 15 < iSeg || iLenPlaneArg % iSeg != 0) { return new byte[0]; }
            // For example, 6 segments mean 3 samples of 2 bytes, 3 mean 3 samples of 1 byte, and 2
            // mean 1 sample of 2 bytes.
            int iSmp = (iSeg % 3 == 0) ? 3 : 1;
            int iBy = iSeg / iSmp;
            // Each segment yields one byte a pixel: a 512 x 512 frame of 2-byte samples is 524288
            // bytes with 2 segments, so 262144 pixels.
            int iPx = iLenPlaneArg / iSeg;
            byte[] abyOut = new byte[iLenPlaneArg];
            byte[] abySeg = new byte[iPx];
            for (int g = 0; g < iSeg; g++) {
                long lStart = BitConverter.ToUInt32(aby, 4 + 4 * g);
                // A segment ends where the next one starts; the last segment runs to the end of
                // the data.
                long lEnd = (g + 1 < iSeg) ? BitConverter.ToUInt32(aby, 8 + 4 * g) : aby.Length;
                // An offset inside the header, past the data, or ending before it starts rejects
                // the whole frame.
                if (lStart < 64 || aby.Length < lEnd || lEnd < lStart) { return new byte[0]; }
                // PackBits
                int iOut = 0;
                long i = lStart;
                while (i < lEnd && iOut < iPx) {
                    // A count byte n from 0 to 127 copies n + 1 literal bytes, and -1 to -127
                    // repeats the next byte 1 - n times. -128 is skipped without output.
                    int n = (sbyte)aby[i++];
                    if (0 <= n) {
                        // Each copy stops at the segment end or when the pixel count is reached,
                        // so extra decoded bytes are dropped.
                        for (int k = 0; k <= n && i < lEnd && iOut < iPx; k++) { abySeg[iOut++] = aby[i++]; }
                    } else if (-128 < n) {
                        if (lEnd <= i) { break; }
                        byte by = aby[i++];
                        for (int k = 0; k <= -n && iOut < iPx; k++) { abySeg[iOut++] = by; }
                    }
                }
                // A segment that decodes to fewer bytes than there are pixels rejects the frame.
                if (iOut < iPx) { return new byte[0]; }
                int s = g / iBy;
                // Segments come most significant byte first while the output is little endian.
                // With 2 bytes a sample, segment 0 fills byte 1 and segment 1 fills byte 0.
                int b = iBy - 1 - (g % iBy);
                for (int p = 0; p < iPx; p++) {
                    // With 2-byte grey samples, pixel 3 byte 1 goes to 2 * (0 + 1 * 3) + 1 = 7.
                    abyOut[iBy * (s + (long)iSmp * p) + b] = abySeg[p];
                }
            }
            return abyOut;
        }
    }
}
