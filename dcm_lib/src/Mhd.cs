/*
 * Reads a text header line by line and fills a RawParam with image size, pixel spacing, slice
 * interval, offset and element type, each taken from a line that starts with a known key. The text
 * after '=' is split on whitespace. A field that fails to parse, or fails its positivity check,
 * leaves the value RawParam already holds, and a later matching line overwrites an earlier one.
 * Any exception, such as an unreadable file, returns null with its message and stack trace in
 * strErrOut.
 */
using System;
using System.IO;
using img_prinerix;

namespace dcm_lib {
public class Mhd {

public static RawParam loadParamFromFile(string strArg, out string strErrOut) {
    strErrOut = null;
    RawParam rwPar = null;
    try {
        StreamReader sr = new StreamReader(strArg);
        rwPar = new RawParam();

        int iInd;
        int iVal;
        double adV, bdV;
        string strLn, strValTrim;
        string[] straSplit;
        while ((strLn = sr.ReadLine())!=null) {
            // Keys are matched as prefixes, so any line beginning with one of them is taken, and
            // lines with no known key are ignored.
            if (strLn.StartsWith("DimSize")) {
                iInd = strLn.IndexOf('=');
                // Requiring an index of at least 1 skips lines that have no '=' or have nothing
                // before it.
                if (1<=iInd) {
                    strValTrim = strLn.Substring(iInd+1).Trim();
                    // A null separator array splits on any whitespace, so "DimSize = 512 512 40"
                    // gives {"512","512","40"}.
                    straSplit = strValTrim.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    // Height is tried only if width parsed, and slices only if height parsed. A
                    // zero or negative value is not stored, but the next value is still tried.
                    if (null!=straSplit && 1<=straSplit.Length && int.TryParse(straSplit[0],out iVal)) {
                        if (0<iVal) {
                            rwPar.iWidth = iVal;
                        }
                        if (null!=straSplit && 2<=straSplit.Length && int.TryParse(straSplit[1],out iVal)) {
                            if (0<iVal) {
                                rwPar.iHeight = iVal;
                            }
                            if (null!=straSplit && 3<=straSplit.Length && int.TryParse(straSplit[2],out iVal)) {
                                if (0<iVal) {
                                    rwPar.iSlices = iVal;
                                }
                            }
                        }
                    }
                }
            } else if (strLn.StartsWith("ElementSpacing")) {
                iInd = strLn.IndexOf('=');
                if (1<=iInd) {
                    strValTrim = strLn.Substring(iInd+1).Trim();
                    straSplit = strValTrim.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (null!=straSplit && 2<=straSplit.Length) {
                        try {
                            adV = Convert.ToDouble(straSplit[0]);
                            bdV = Convert.ToDouble(straSplit[1]);
                        } catch { continue; }
                        // Both spacings must be positive for the pair to be stored.
                        if (0<adV && 0<bdV) {
                            rwPar.adSzPix = new double[]{adV,bdV};
                        }
                        if (null!=straSplit && 3<=straSplit.Length) {
                            try {
                                adV = Convert.ToDouble(straSplit[2]);
                            } catch { continue; }
                            if (0<adV) {
                                rwPar.dInterval = adV;
                            }
                        }
                    }
                }
            } else if (strLn.StartsWith("Offset")) {
                iInd = strLn.IndexOf('=');
                if (1<=iInd) {
                    strValTrim = strLn.Substring(iInd+1).Trim();
                    straSplit = strValTrim.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (null!=straSplit && 3<=straSplit.Length) {
                        double[] ads = new double[3];
                        try {
                            for (int i=0; i<3; ++i) {
                                // All three values must convert, or the whole line is skipped.
                                ads[i] = Convert.ToDouble(straSplit[i]);
                            }
                        } catch { continue; }
                        // The offset array is replaced as a whole, and unlike spacing it has no
                        // sign check.
                        rwPar.adTopLeft = ads;
                    }
                }
            } else if (strLn.StartsWith("ElementType")) {
                iInd = strLn.IndexOf('=');
                if (1<=iInd) {
                    // Upper-casing makes the type match case-insensitive. An unrecognized type
                    // leaves numType as it was.
                    strValTrim = strLn.Substring(iInd+1).Trim().ToUpper();
                    switch (strValTrim) {
                    case "MET_CHAR":
                        rwPar.numType = Plane.TypData.Int8;
                        break;
                    case "MET_UCHAR":
                        rwPar.numType = Plane.TypData.UInt8;
                        break;
                    case "MET_SHORT":
                        rwPar.numType = Plane.TypData.Int16;
                        break;
                    case "MET_USHORT":
                        rwPar.numType = Plane.TypData.UInt16;
                        break;
                    case "MET_INT":
                        rwPar.numType = Plane.TypData.Int32;
                        break;
                    case "MET_UINT":
                        rwPar.numType = Plane.TypData.UInt32;
                        break;
                    case "MET_LONG":
                        rwPar.numType = Plane.TypData.Int64;
                        break;
                    case "MET_ULONG":
                        rwPar.numType = Plane.TypData.UInt64;
                        break;
                    }
                }
            }
        }
        sr.Close();
        sr.Dispose();
    } catch (Exception exc) {
        strErrOut = exc.Message + "\n" + exc.StackTrace;
        return null;
    }
    return rwPar;
} // end of loadParamFromFile()


// ------
} // end of class Mhd
} // end of namespace dcm_lib
