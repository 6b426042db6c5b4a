/*
 * IJGWin3232 stand-in (libIJGWin3232.so).
 *
 * What it is: a small native replacement for the Windows library IJGWin3232.dll, which the
 * toolkit's 019 IjgLessW32 wrapper imports and which can't be had here. It exports the three
 * functions IjgLessW declares, with the same signatures, and hands the work to DCMTK's 16-bit IJG
 * codec (Debian's libdcmtk: DJDecompressIJG16Bit / DJCompressIJG16Bit, lossless JPEG process 14,
 * selection value 1, no point transform).
 *
 * Built by IjgLessW32/IjgLessW32.csproj (target BuildIJGWin3232, after Build) with
 *   g++ -shared -fPIC -O2 IJGWin3232.cpp -o bin/libIJGWin3232.so -ldcmjpeg -lijg16 -ldcmimgle -ldcmdata -loflog -lofstd
 * and mapped for Mono by bin/IjgLessW32.dll.config (dllmap IJGWin3232 -> libIJGWin3232.so).
 *
 * Samples are 16 bits, colour samples pixel by pixel (R, G, B). Every function returns 0 on
 * success and a non-zero value on failure.
 */
#include "dcmtk/config/osconfig.h"
#include "dcmtk/dcmjpeg/djcparam.h"
#include "dcmtk/dcmjpeg/djdijg16.h"
#include "dcmtk/dcmjpeg/djeijg16.h"
#include "dcmtk/dcmjpeg/djutils.h"

#include <cstring>
#include <vector>

namespace {

/* libjpeg J_COLOR_SPACE values, as IjgLessW numbers them */
const int JCS_UNKNOWN = 0;
const int JCS_GRAYSCALE = 1;
const int JCS_RGB = 2;

struct SofInfo {
    int precision;
    int height;
    int width;
    int components;
};

/* Reads the first SOFn marker of a JPEG codestream. Returns false if there is none. */
bool readSof(const unsigned char *data, unsigned int len, SofInfo &sof)
{
    if (data == 0 || len < 4 || data[0] != 0xFF || data[1] != 0xD8) {
        return false;
    }
    unsigned int i = 2;
    while (i + 4 <= len) {
        if (data[i] != 0xFF) {
            return false;
        }
        unsigned char m = data[i + 1];
        if (m == 0xFF) { /* fill byte */
            i++;
            continue;
        }
        if (m == 0xD8 || m == 0x01 || (0xD0 <= m && m <= 0xD7)) {
            i += 2;
            continue;
        }
        unsigned int segLen = (data[i + 2] << 8) | data[i + 3];
        if (segLen < 2) {
            return false;
        }
        if (0xC0 <= m && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC) {
            if (i + 2 + 6 > len || segLen < 8) {
                return false;
            }
            const unsigned char *p = data + i + 4;
            sof.precision = p[0];
            sof.height = (p[1] << 8) | p[2];
            sof.width = (p[3] << 8) | p[4];
            sof.components = p[5];
            return sof.width > 0 && sof.height > 0 && sof.components > 0;
        }
        if (m == 0xD9 || m == 0xDA) {
            return false;
        }
        i += 2 + segLen;
    }
    return false;
}

DJCodecParameter codecParameter()
{
    /* no colour conversion: lossless data stays as coded */
    return DJCodecParameter(ECC_lossyRGB, EDC_never, EUC_never, EPC_colorByPixel);
}

} // namespace

extern "C" {

/*
 * Header of a lossless JPEG codestream: components, colour space (1 grey, 2 RGB, 0 other),
 * width, stride (samples a row of one component: the width) and height. On failure the
 * component count is 0.
 */
__attribute__((visibility("default")))
int IjgLessReadHeader(void *compressedData, unsigned int uiLen, int *pComponents, int *pColSpc,
                      int *pWidth, int *pStride, int *pHeight, int uiFlag)
{
    (void)uiFlag;
    if (pComponents == 0 || pColSpc == 0 || pWidth == 0 || pStride == 0 || pHeight == 0) {
        return 1;
    }
    *pComponents = 0;
    SofInfo sof;
    if (!readSof(static_cast<const unsigned char *>(compressedData), uiLen, sof)) {
        return 1;
    }
    *pComponents = sof.components;
    *pColSpc = (sof.components == 1) ? JCS_GRAYSCALE : (sof.components == 3 ? JCS_RGB : JCS_UNKNOWN);
    *pWidth = sof.width;
    *pStride = sof.width;
    *pHeight = sof.height;
    return 0;
}

/*
 * Decodes a lossless JPEG codestream into 16-bit samples (prepairedLen bytes of room at
 * uncompData). *uncompLen receives the bytes written, 0 on failure.
 */
__attribute__((visibility("default")))
int IjgLessReadData(void *compressedData, unsigned int compLen, void *uncompData,
                    unsigned int prepairedLen, unsigned int *uncompLen, int uiFlag)
{
    (void)uiFlag;
    if (uncompLen == 0) {
        return 1;
    }
    *uncompLen = 0;
    SofInfo sof;
    if (uncompData == 0 || !readSof(static_cast<const unsigned char *>(compressedData), compLen, sof)) {
        return 1;
    }
    unsigned long need = 2UL * sof.width * sof.height * sof.components;
    if (need > prepairedLen) {
        return 2;
    }
    DJCodecParameter cp = codecParameter();
    DJDecompressIJG16Bit dec(cp, OFFalse);
    if (dec.init().bad()) {
        return 3;
    }
    OFCondition cond = dec.decode(static_cast<Uint8 *>(compressedData), compLen,
                                  static_cast<Uint8 *>(uncompData), static_cast<Uint32>(need), OFFalse);
    if (cond.bad()) {
        return 4;
    }
    *uncompLen = static_cast<unsigned int>(need);
    return 0;
}

/*
 * Encodes 16-bit samples as lossless JPEG. pui32params: components, colour space, width,
 * stride (samples a row), height, size of compData. *compLen receives the codestream length,
 * 0 on failure (also when it does not fit compData).
 */
__attribute__((visibility("default")))
int IjgLessWriteData(void *uncompressedData, unsigned int *pui32params, unsigned char *compData,
                     unsigned int *compLen, int uiFlag)
{
    (void)uiFlag;
    if (compLen == 0) {
        return 1;
    }
    *compLen = 0;
    if (uncompressedData == 0 || pui32params == 0 || compData == 0) {
        return 1;
    }
    unsigned int components = pui32params[0];
    unsigned int width = pui32params[2];
    unsigned int stride = pui32params[3];
    unsigned int height = pui32params[4];
    unsigned int bufSize = pui32params[5];
    if (components == 0 || width == 0 || height == 0 || width > 65535 || height > 65535 || stride < width) {
        return 1;
    }
    /* rows of exactly width pixels */
    std::vector<Uint16> pixels(static_cast<size_t>(width) * height * components);
    const Uint16 *src = static_cast<const Uint16 *>(uncompressedData);
    for (unsigned int h = 0; h < height; h++) {
        std::memcpy(&pixels[static_cast<size_t>(h) * width * components],
                    src + static_cast<size_t>(h) * stride * components,
                    sizeof(Uint16) * width * components);
    }
    DJCodecParameter cp = codecParameter();
    DJCompressIJG16Bit enc(cp, EJM_lossless, 1, 0);
    Uint8 *to = 0;
    Uint32 length = 0;
    EP_Interpretation interpr = (components == 3) ? EPI_RGB : EPI_Monochrome2;
    OFCondition cond = enc.encode(static_cast<Uint16>(width), static_cast<Uint16>(height), interpr,
                                  static_cast<Uint16>(components), &pixels[0], to, length);
    if (cond.bad() || to == 0) {
        delete[] to;
        return 2;
    }
    if (length > bufSize) {
        delete[] to;
        return 3;
    }
    std::memcpy(compData, to, length);
    delete[] to;
    *compLen = length;
    return 0;
}

} // extern "C"
