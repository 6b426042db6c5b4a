/*
 * Reads the fixed 348-byte header of Analyze 7.5 and NIfTI-1 files into public fields, then
 * translates it into a RawParam. loadFromFile reads at most the first 348 bytes and hands them to
 * loadFromAby, which detects byte order from the size field and decodes each field at its standard
 * offset. saveAsRParam must run afterwards, since it reads those fields to set dimensions, data
 * offset, scaling and sample type. Each bool method returns true on failure and false on success.
 * isNii, set by the constructor, decides whether the voxel offset from a NIfTI magic is used.
 */
using System;
using System.IO;
using System.Text;

namespace dcm_lib {
    /// <summary>
    /// analyze7.5
    /// </summary>
    public class NifAna {
        // i:以下、参照インターフェース
        // 偽なら analyze7.5
        public bool isNii;
        /// <summary>読み込んだファイルの長さ</summary>
        public long lByLenFileHeader;
        /// <summary>参考情報。ヘッダ長はvox_offsetが指示するため、簡易計算結果</summary>
        public long lByLenFileData;

        // ii:以下は Analyze 7.5 仕様フルセット

        public bool isBigEndian;
        /// <summary>
        /// Read from bytes 0-3. It is 348 after a successful check in either byte order; any other
        /// value means neither order gave 348, and the remaining fields were then decoded
        /// little-endian anyway.
        /// </summary>
        public int i32szHeader;
        /// <summary>[capacity=10]</summary> 
        public byte[] abyDataType;
        /// <summary>[capacity=18]</summary> 
        public byte[] abyDbName;
        /// <summary>
        /// Analyze fields at bytes 32-39. saveAsRParam reads only sbyRegular, which marks the
        /// header as Analyze when it equals 114.
        /// </summary>
        public int i32Extents;
        public short i16SessionError;
        public sbyte sbyRegular;
        public sbyte sbyDimInfo;

        // e:以下、参照インターフェース
        /// <summary>dim4が時間。[capacity=8]</summary> 
        public short [] ai16Dimensions;
        /// <summary>
        /// Bytes 56-67. The first two share their bytes with abyVoxUnits and abyCalUnits, which are
        /// the Analyze fields at the same offsets.
        /// </summary>
        public float fIntentP1;
        public float fIntentP2;
        public float fIntentP3;
        /// <summary>[capacity=4]</summary> 
        public byte[] abyVoxUnits;
        /// <summary>[capacity=4]</summary> 
        public byte[] abyCalUnits;
        /// <summary>
        /// Codes at bytes 68-75. i16DataType and i16BitPix choose the sample type in saveAsRParam.
        /// </summary>
        public short i16IntentCode;
        public short i16DataType;
        public short i16BitPix;
        public short i16SliceStart;
        /// <summary>[capacity=8]</summary> 
        public float[] afPixDim;
        /// <summary>
        /// Bytes 108-119: the data start offset, then slope and intercept. saveAsRParam copies them
        /// to lOffset, dRs and dRi only when the magic is ni1 or n+1.
        /// </summary>
        public float fVoxOffset;
        public float fSclSlope;
        public float fSclInter;
        public short i16SliceEnd;
        public sbyte sbySliceCode;
        public sbyte sbyXyztUnits;
        public float fCalMax;
        public float fCalMin;
        public float fSliceDuration;
        public float fTOffset;
        public int i32GlMax;
        public int i32GlMin;
        /// <summary>[capacity=80]</summary> 
        public byte[] abyDescrip;
        /// <summary>[capacity=24]</summary> 
        public byte[] abyAuxFile;
        /// <summary>
        /// Orientation block at bytes 252-327: two form codes, three quaternion floats, three
        /// offsets and three affine rows.
        /// </summary>
        public short i16QFormCode;
        public short i16SFormCode;
        public float fQuaternB;
        public float fQuaternC;
        public float fQuaternD;
        public float fQOffsetX;
        public float fQOffsetY;
        public float fQOffsetZ;
        /// <summary>[capacity=4]</summary> 
        public float[] afSrowX;
        /// <summary>[capacity=4]</summary> 
        public float[] afSrowY;
        /// <summary>[capacity=4]</summary> 
        public float[] afSrowZ;
        /// <summary>[capacity=16]</summary> 
        public byte[] abyIntentName;
        /// <summary>[capacity=4]</summary> 
        public byte[] abyMagic;

        /// <summary>
        /// Sizes every array to its field width, so loadFromAby can copy fixed lengths without
        /// further checks. Scalars stay zero until loaded, and lByLenFileDataArg is kept as given
        /// for RawParam.lByLenFile.
        /// </summary>
        public NifAna(bool isNiiArg, long lByLenFileDataArg) {
            isNii = isNiiArg;
            lByLenFileHeader = 0;
            lByLenFileData = lByLenFileDataArg;

            isBigEndian = false;
            abyDataType = new byte[10];
            abyDbName = new byte[18];
            ai16Dimensions = new short[8];
            abyVoxUnits = new byte[4];
            abyCalUnits = new byte[4];
            afPixDim = new float[8];
            abyDescrip = new byte[80];
            abyAuxFile = new byte[24];
            afSrowX = new float[4];
            afSrowY = new float[4];
            afSrowZ = new float[4];
            abyIntentName = new byte[16];
            abyMagic = new byte[4];
        }

        /// <summary>
        /// Returns true for a null path, a missing file or any exception while opening or reading;
        /// otherwise the result is that of loadFromAby.
        /// </summary>
        public bool loadFromFile(string strArg) {
            if (null == strArg) {
                return true;
            }
            if (false == File.Exists(strArg)) {
                return true;
            }

            byte[] abyWk;
            try {
                var fs = new FileStream(
                    strArg, FileMode.Open, FileAccess.Read, FileShare.Read);

                // Receives the whole file length, not just the header length. The buffer is capped
                // at 348 bytes, so a 200-byte file gives a 200-byte buffer, and fields ending
                // beyond byte 200 keep their earlier values.
                lByLenFileHeader = fs.Length;
                long lRead = lByLenFileHeader;
                if (348 < lRead) {
                    lRead = 348;
                }

                abyWk = new byte[lRead];
                fs.Read(abyWk, 0, (int)lRead);
                fs.Close();
                fs.Dispose();
                fs = null;

            } catch {
                return true;
            }

            // Parsing runs only after the stream is closed, so the file is not held open while
            // fields are decoded.
            return loadFromAby(abyWk);
        }

        /// <summary>
        /// Parses the fixed 348-byte header in place. Each field is read only when the buffer
        /// reaches that field's end offset, so a short buffer leaves later fields at their previous
        /// values. Big-endian fields are reversed inside abyArg itself, so the caller's array is
        /// changed and must not be parsed a second time. A buffer shorter than the size field fails.
        /// </summary>
        public bool loadFromAby(byte[] abyArg) {
            if (null == abyArg || abyArg.Length < 4) {
                return true;
            }
            // Always true after the check above, so the size field is read for every accepted
            // buffer.
            if (4 <= abyArg.Length) {
                i32szHeader = BitConverter.ToInt32(abyArg, 0);
            }
            // A little-endian header reads 348 directly. A big-endian one stores 348 as 00 00 01
            // 5C, which reads as 1,543,569,408; reversing the four bytes gives 348 and sets
            // isBigEndian. isBigEndian is never reset to false here, so an instance that loaded a
            // big-endian header keeps that setting on a later load.
            if (348 != i32szHeader) {
                // big-endian
                Array.Reverse(abyArg, 0, 4);
                i32szHeader = BitConverter.ToInt32(abyArg, 0);
                if (348 == i32szHeader) {
                    isBigEndian = true;
                }
            }
            // Text fields are copied raw; getStrFromAby later cuts them at the first zero byte.
            if (14 <= abyArg.Length) {
                Array.Copy(abyArg, 4, abyDataType, 0, 10);
            }
            if (32 <= abyArg.Length) {
                Array.Copy(abyArg, 14, abyDbName, 0, 18);
            }
            if (36 <= abyArg.Length) {
                // Each multi-byte field is reversed in place just before BitConverter reads it, so
                // no field may be decoded twice from the same buffer.
                if (isBigEndian) { Array.Reverse(abyArg, 32, 4); }
                i32Extents = BitConverter.ToInt32(abyArg, 32);
            }
            if (38 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 36, 2); }
                i16SessionError = BitConverter.ToInt16(abyArg, 36);
            }
            if (39 <= abyArg.Length) {
                sbyRegular = (sbyte)abyArg[38];
            }
            if (40 <= abyArg.Length) {
                sbyDimInfo = (sbyte)abyArg[39];
            }
            if (56 <= abyArg.Length) {
                // The eight dimension entries lie at 40 + 2i; saveAsRParam takes entries 1 to 4 as
                // width, height, slices and phases.
                for (int i = 0; i < 8; i++) {
                    if (isBigEndian) { Array.Reverse(abyArg, 40 + (2 * i), 2); }
                    ai16Dimensions[i] = BitConverter.ToInt16(abyArg, 40 + (2 * i));
                }
            }
            // The four bytes are copied to abyVoxUnits before the reversal, so the text keeps file
            // order while fIntentP1 reads the same bytes as a float.
            if (60 <= abyArg.Length) {
                Array.Copy(abyArg, 56, abyVoxUnits, 0, 4);
                if (isBigEndian) { Array.Reverse(abyArg, 56, 4); }
                fIntentP1 = BitConverter.ToSingle(abyArg, 56);
            }
            if (64 <= abyArg.Length) {
                Array.Copy(abyArg, 60, abyCalUnits, 0, 4);
                if (isBigEndian) { Array.Reverse(abyArg, 60, 4); }
                fIntentP2 = BitConverter.ToSingle(abyArg, 60);
            }
            if (68 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 64, 4); }
                fIntentP3 = BitConverter.ToSingle(abyArg, 64);
            }
            if (70 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 68, 2); }
                i16IntentCode = BitConverter.ToInt16(abyArg, 68);
            }
            if (72 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 70, 2); }
                i16DataType = BitConverter.ToInt16(abyArg, 70);
            }
            if (74 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 72, 2); }
                i16BitPix = BitConverter.ToInt16(abyArg, 72);
            }
            if (76 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 74, 2); }
                i16SliceStart = BitConverter.ToInt16(abyArg, 74);
            }
            if (108 <= abyArg.Length) {
                // The eight pixel spacings lie at 76 + 4i; entries 1 to 3 later give pixel size
                // and slice interval.
                for (int i = 0; i < 8; i++) {
                    if (isBigEndian) {
                        Array.Reverse(abyArg, 76 + (4 * i), 4);
                    }
                    afPixDim[i] = BitConverter.ToSingle(abyArg, 76 + (4 * i));
                }
            }
            if (112 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 108, 4); }
                fVoxOffset = BitConverter.ToSingle(abyArg, 108);
            }
            if (116 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 112, 4); }
                fSclSlope = BitConverter.ToSingle(abyArg, 112);
            }
            if (120 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 116, 4); }
                fSclInter = BitConverter.ToSingle(abyArg, 116);
            }
            if (122 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 120, 2); }
                i16SliceEnd = BitConverter.ToInt16(abyArg, 120);
            }
            if (123 <= abyArg.Length) {
                sbySliceCode = (sbyte)abyArg[122];
            }
            if (124 <= abyArg.Length) {
                sbyXyztUnits = (sbyte)abyArg[123];
            }
            if (128 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 124, 4); }
                fCalMax = BitConverter.ToSingle(abyArg, 124);
            }
            if (132 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 128, 4); }
                fCalMin = BitConverter.ToSingle(abyArg, 128);
            }
            if (136 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 132, 4); }
                fSliceDuration = BitConverter.ToSingle(abyArg, 132);
            }
            if (140 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 136, 4); }
                fTOffset = BitConverter.ToSingle(abyArg, 136);
            }
            if (144 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 140, 4); }
                i32GlMax = BitConverter.ToInt32(abyArg, 140);
            }
            if (148 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 144, 4); }
                i32GlMin = BitConverter.ToInt32(abyArg, 144);
            }
            // Bytes 148-251 hold the 80-byte description and the 24-byte aux file name, copied
            // without swapping because they are text.
            if (228 <= abyArg.Length) {
                Array.Copy(abyArg, 148, abyDescrip, 0, 80);
            }
            if (252 <= abyArg.Length) {
                Array.Copy(abyArg, 228, abyAuxFile, 0, 24);
            }
            if (254 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 252, 2); }
                i16QFormCode = BitConverter.ToInt16(abyArg, 252);
            }
            if (256 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 254, 2); }
                i16SFormCode = BitConverter.ToInt16(abyArg, 254);
            }
            // Quaternion b, c and d, then offsets x, y and z, each a four-byte float at 256-279.
            if (260 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 256, 4); }
                fQuaternB = BitConverter.ToSingle(abyArg, 256);
            }
            if (264 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 260, 4); }
                fQuaternC = BitConverter.ToSingle(abyArg, 260);
            }
            if (268 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 264, 4); }
                fQuaternD = BitConverter.ToSingle(abyArg, 264);
            }
            if (272 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 268, 4); }
                fQOffsetX = BitConverter.ToSingle(abyArg, 268);
            }
            if (276 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 272, 4); }
                fQOffsetY = BitConverter.ToSingle(abyArg, 272);
            }
            if (280 <= abyArg.Length) {
                if (isBigEndian) { Array.Reverse(abyArg, 276, 4); }
                fQOffsetZ = BitConverter.ToSingle(abyArg, 276);
            }
            // Three affine rows of four floats each, starting at 280, 296 and 312.
            if (296 <= abyArg.Length) {
                for (int i = 0; i < 4; i++) {
                    if (isBigEndian) { Array.Reverse(abyArg, 280 + 4 * i, 4); }
                    afSrowX[i] = BitConverter.ToSingle(abyArg, 280 + 4 * i);
                }
            }
            if (312 <= abyArg.Length) {
                for (int i = 0; i < 4; i++) {
                    if (isBigEndian) { Array.Reverse(abyArg, 296 + 4 * i, 4); }
                    afSrowY[i] = BitConverter.ToSingle(abyArg, 296 + 4 * i);
                }
            }
            if (328 <= abyArg.Length) {
                for (int i = 0; i < 4; i++) {
                    if (isBigEndian) { Array.Reverse(abyArg, 312 + 4 * i, 4); }
                    afSrowZ[i] = BitConverter.ToSingle(abyArg, 312 + 4 * i);
                }
            }
            if (344 <= abyArg.Length) {
                Array.Copy(abyArg, 328, abyIntentName, 0, 16);
            }
            // The magic needs the full 348 bytes; a shorter buffer leaves abyMagic unchanged, so
            // saveAsRParam then takes the non-NIfTI path.
            if (348 <= abyArg.Length) {
                Array.Copy(abyArg, 344, abyMagic, 0, 4);
            }

            // Success is returned for any buffer of at least four bytes, even when neither byte
            // order gave 348.
            return false;
        }

        /// <summary>
        /// Decodes ASCII up to the first zero byte or the end of the array. "n+1" followed by a
        /// zero byte gives "n+1", an array with no zero is read whole, and null gives null.
        /// </summary>
        public string getStrFromAby(byte[] abyArg) {
            if (null == abyArg) {
                return null;
            }
            int iCt = 0;
            while (
                iCt < abyArg.Length
                && 0 != abyArg[iCt]
            ) {
                ++iCt;
            }

            return Encoding.ASCII.GetString(abyArg, 0, iCt);
        }

        /// <summary>
        /// 寸法を積んだことが前提
        /// </summary>
        /// <param name="rParamArg">通常は this.rParam</param>
        public bool saveAsRParam(RawParam rParamArg) {
            // A null target fails with true; every other path returns false. RawParam members not
            // assigned below keep whatever they already held.
            if (null == rParamArg) {
                return true;
            }
            rParamArg.lByLenFile = lByLenFileData;
            rParamArg.isBigEndian = isBigEndian;
            // The shorts widen to int. Entries 1 to 4 are read whatever dim[0] says, so unused
            // dimensions pass on the values stored there.
            rParamArg.iWidth = ai16Dimensions[1];
            rParamArg.iHeight = ai16Dimensions[2];
            rParamArg.iSlices = ai16Dimensions[3];
            rParamArg.iPhases = ai16Dimensions[4];
            // One sample per voxel unless type code 128 with 24 bits, or the 32-bit bitpix
            // fallback with bit 128 set, changes it below.
            rParamArg.iSamples = 1;

            // ana->nii の時 1.
            // ana7.5 なら固定で 114
            // Spaこだわりが多いのでここでflipするのを拒んでいる
            bool isAna = 114 == sbyRegular;
            rParamArg.isAna = isAna;

            // Cut at the first zero byte. "ni1" and "n+1" take the NIfTI branch; any other text,
            // including an empty one, falls through.
            string strMagic = getStrFromAby(abyMagic);
            rParamArg.strMagicNif = strMagic;
            // The data offset comes from vox_offset only when isNii is true, truncated toward zero
            // (352.0 becomes 352). A zero slope leaves dRs unchanged, since NIfTI treats zero as
            // no scaling, while the intercept is always copied. Without that magic, isInvY is set
            // only for an Analyze header with isNii true.
            if (strMagic == "ni1" || strMagic == "n+1") {
                if (isNii) {
                    rParamArg.lOffset = (long)fVoxOffset;
                }
                if (0 != fSclSlope) {
                    rParamArg.dRs = fSclSlope;
                }
                rParamArg.dRi = fSclInter;
            } else if (isAna && isNii) {
                // 射手系は内部メモリの方が地獄なのでdicomのことは忘れる
                // 途中すっ飛ばしているので座標は破綻気味
                rParamArg.isInvY = true;
            }

            // type
            bool isExUse = false;
            // These are the standard datatype codes. Code 32 is complex64 in the format, yet here
            // it maps to i64, an 8-byte type with the same width. Code 128 is treated as RGB only
            // when bitpix is 24; in every other case it leaves numType unchanged while isExUse
            // stays false.
            switch (i16DataType) {
            case 2:
                rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                break;
            case 4:
                rParamArg.numType = img_prinerix.Plane.TypData.i16;
                break;
            case 8:
                rParamArg.numType = img_prinerix.Plane.TypData.i32;
                break;
            case 16:
                rParamArg.numType = img_prinerix.Plane.TypData.flo32;
                break;
            case 32:
                rParamArg.numType = img_prinerix.Plane.TypData.i64;
                break;
            case 64:
                rParamArg.numType = img_prinerix.Plane.TypData.flo64;
                break;
            case 128:
                // rgb | alpha
                if (24 == i16BitPix) {
                    rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                    rParamArg.iSamples = 3;
                }
                break;
            // Any code not listed, including 0, passes the choice on to the fallbacks below.
            default:
                isExUse = true;
                break;
            }
            // First fallback, for Analyze headers only. The data_type text at bytes 4-13, trimmed
            // and lower-cased, picks flo32 for "float", ui16 for "word", and 8-bit single channel
            // for "byte" or "char". Other text leaves isExUse set.
            if (isExUse) {
                if (isAna) {
                    // ain の event はデータタイプを定義しているが、無計画すぎる．
                    string strUsr = getStrFromAby(abyDataType);
                    strUsr = strUsr.Trim().ToLower();
                    if ("float" == strUsr) {
                        rParamArg.numType = img_prinerix.Plane.TypData.flo32;
                        isExUse = false;
                    } else if ("word" == strUsr) {
                        rParamArg.numType = img_prinerix.Plane.TypData.ui16;
                        isExUse = false;
                    } else if ("byte" == strUsr) {
                        rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                        isExUse = false;
                    } else if ("char" == strUsr) {
                        rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                        isExUse = false;
                    }
                }
            }
            // Second fallback, by bitpix alone: 8 gives ui8, 16 gives ui16 and 64 gives flo64. For
            // 32, a type code with bit 128 set, such as 130, gives four 8-bit samples, and any
            // other code gives flo32. Other widths leave numType as it was.
            if (isExUse) {
                switch (i16BitPix) {
                case 8:
                    rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                    break;
                case 16:
                    rParamArg.numType = img_prinerix.Plane.TypData.ui16;
                    break;
                case 32:
                    if (0 < (i16DataType & 128)) {
                        rParamArg.iSamples = 4;
                        rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                    } else {
                        rParamArg.numType = img_prinerix.Plane.TypData.flo32;
                    }
                    break;
                case 64:
                    rParamArg.numType = img_prinerix.Plane.TypData.flo64;
                    break;
                default:
                    break;
                }
            }
            // A size check that can override the type chosen above. When lByRemain is nonzero and
            // the bytes after lOffset divide evenly by lSmpAll, the quotient is taken as bytes per
            // sample. Example: lByLenFile 262,496 and lOffset 352 leave 262,144; with lSmpAll
            // 131,072 the quotient is 2, giving ui16. A zero lSmpAll keeps lRemTh at -1 and skips
            // the division. A quotient of 3 keeps the current type.
            if (0 != rParamArg.lByRemain) {
                long lRemain = rParamArg.lByLenFile - rParamArg.lOffset;
                long lRemTh = -1;
                if (0 != rParamArg.lSmpAll) {
                    lRemTh = lRemain % rParamArg.lSmpAll;
                }
                if (0 == lRemTh) {
                    int iAvg = (int)(lRemain / rParamArg.lSmpAll);
                    switch (iAvg) {
                    case 3:
                        // 8bpp_rgb
                        break;
                    case 1:
                        rParamArg.numType = img_prinerix.Plane.TypData.ui8_1Ch;
                        break;
                    case 2:
                        rParamArg.numType = img_prinerix.Plane.TypData.ui16;
                        break;
                    case 4:
                        // Four bytes per sample: packed four-channel 8-bit when bitpix is 8 or
                        // less, otherwise 32-bit float; eight bytes split the same way between i64
                        // and flo64.
                        if (i16BitPix <= 8) {
                            rParamArg.numType = img_prinerix.Plane.TypData.ui8_4Ch;
                        } else {
                            rParamArg.numType = img_prinerix.Plane.TypData.flo32;
                        }
                        break;
                    case 8:
                        if (i16BitPix <= 8) {
                            rParamArg.numType = img_prinerix.Plane.TypData.i64;
                        } else {
                            rParamArg.numType = img_prinerix.Plane.TypData.flo64;
                        }
                        break;
                    default:
                        break;
                    }
                }
            }

            // Replaced only when both pixdim[1] and pixdim[2] are nonzero, stored in that order;
            // otherwise the RawParam keeps its existing pixel size.
            if (0 != afPixDim[1] && 0 != afPixDim[2]) {
                // あまり他が見てないので xy->yx は了承
                rParamArg.adSzPix = new double[] { afPixDim[1], afPixDim[2] };
            }

            // pixdim[3] becomes the slice interval only when it is nonzero.
            if (0 != afPixDim[3]) {
                rParamArg.dInterval = afPixDim[3];
            }
            return false;
        }
    }
}
