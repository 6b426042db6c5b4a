// FormatsExample: L3 - dcm_lib's other formats (013). Each file on the command line is loaded by its kind,
// each frame is taken through a dcmSlice2 (assignRawNo / assignImg / assignDfNo) as a Plane, its size,
// type and rescale are printed, and the frame is written as <file>.<frame>.png through Plane.calcBmpFromPlane.
//   .mhd        MetaImage header (Mhd) + its data file (ElementDataFile, else <stem>.raw) read by RawFile
//   .nii        NIfTI-1, one file (NifAna + RawFile at vox_offset)
//   .hdr        Analyze 7.5 (or NIfTI pair) header (NifAna) + <stem>.img read by RawFile
//   .raw        plain raster: FormRawParam opens so that the user gives the layout, then RawFile
//   .dcm        DICOM (dcmFile)
//   other       an image file through ImgFile's decoders (PNG, BMP, JPEG, JPEG-LS, JPEG 2000 ...)
// Run: MONO_IOMAP=all xvfb-run -a mono bin/FormatsExample.exe [/out:folder] [/wl:level /ww:width] file...
// (PNGs go beside each file unless /out: names a folder; without /wl /ww each frame is windowed by the file's
// own WL/WW if it has one, else over the frame's own value range)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using dcm_lib;
using img_prinerix;

namespace FormatsExample
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string strOutDir = null;
            double dWl = double.NaN, dWw = double.NaN;
            List<string> lstFile = new List<string>();
            foreach (string a in args)
            {
                if (a.StartsWith("/out:", StringComparison.OrdinalIgnoreCase)) { strOutDir = a.Substring(5); }
                else if (a.StartsWith("/wl:", StringComparison.OrdinalIgnoreCase)) { dWl = double.Parse(a.Substring(4), CultureInfo.InvariantCulture); }
                else if (a.StartsWith("/ww:", StringComparison.OrdinalIgnoreCase)) { dWw = double.Parse(a.Substring(4), CultureInfo.InvariantCulture); }
                else { lstFile.Add(a); }
            }
            if (lstFile.Count == 0)
            {
                Console.WriteLine("usage: FormatsExample.exe [/out:folder] [/wl:level /ww:width] file.mhd|file.nii|file.hdr|file.raw|file.dcm|image ...");
                return 1;
            }
            int iErr = 0;
            foreach (string strFile in lstFile)
            {
                try { if (loadAndWrite(strFile, strOutDir, double.IsNaN(dWl) || double.IsNaN(dWw) ? null : new Wlww(dWl, dWw))) { iErr++; } }
                catch (Exception ex) { Console.WriteLine(strFile + ": " + ex); iErr++; }
            }
            return iErr == 0 ? 0 : 2;
        }

        /// <summary>Returns true on failure.</summary>
        static bool loadAndWrite(string strFile, string strOutDir, Wlww wlwwArg)
        {
            string strExt = Path.GetExtension(strFile).ToLower();
            List<dcmSlice2> lstSlice = new List<dcmSlice2>();
            string strKind;
            if (strExt == ".mhd" || strExt == ".nii" || strExt == ".hdr" || strExt == ".raw")
            {
                RawParam rp;
                string strData = strFile;
                if (strExt == ".mhd")
                {
                    strKind = "MetaImage (Mhd)";
                    string strErr;
                    rp = Mhd.loadParamFromFile(strFile, out strErr);
                    if (rp == null) { Console.WriteLine(strFile + ": " + strErr); return true; }
                    strData = mhdDataFile(strFile);
                }
                else if (strExt == ".raw")
                {
                    strKind = "raw (FormRawParam)";
                    rp = new RawParam();
                    rp.strFilePath = strFile;
                    rp.lByLenFile = new FileInfo(strFile).Length;
                    using (FormRawParam frm = new FormRawParam())
                    {
                        frm.rawPram = rp;
                        if (frm.ShowDialog() != DialogResult.OK) { Console.WriteLine(strFile + ": cancelled"); return true; }
                    }
                }
                else
                {
                    bool isNii = strExt == ".nii";
                    if (!isNii) { strData = Path.ChangeExtension(strFile, ".img"); }
                    NifAna nif = new NifAna(isNii, new FileInfo(strData).Length);
                    if (nif.loadFromFile(strFile)) { Console.WriteLine(strFile + ": header not read"); return true; }
                    rp = new RawParam();
                    nif.saveAsRParam(rp);
                    strKind = isNii ? "NIfTI-1 (NifAna)" : (nif.getStrFromAby(nif.abyMagic) == "ni1" ? "NIfTI-1 pair (NifAna)" : "Analyze 7.5 (NifAna)");
                }
                RawFile raw = new RawFile(rp);
                if (raw.loadFile(strData)) { Console.WriteLine(strFile + ": " + raw.strError); return true; }
                // RawFile counts whole frames in the file, header bytes included; the header's slices x phases bound them
                int iFrames = raw.iFrameCount;
                if (0 < rp.iSlices * rp.iPhases) { iFrames = Math.Min(iFrames, rp.iSlices * rp.iPhases); }
                for (int i = 0; i < iFrames; i++)
                {
                    dcmSlice2 slice = new dcmSlice2();
                    slice.assignRawNo(raw, i);
                    lstSlice.Add(slice);
                }
            }
            else if (strExt == ".dcm")
            {
                strKind = "DICOM (dcmFile)";
                dcmFile df = new dcmFile();
                if (df.loadFile(strFile)) { Console.WriteLine(strFile + ": " + df.strError); return true; }
                for (int i = 0; i < Math.Max(1, df.iFrameCount); i++)
                {
                    dcmSlice2 slice = new dcmSlice2();
                    slice.assignDfNo(df, i);
                    lstSlice.Add(slice);
                }
            }
            else
            {
                strKind = "image (ImgFile)";
                ImgFile img = new ImgFile(new ImgParam());
                if (img.loadFile(strFile)) { Console.WriteLine(strFile + ": " + img.strError); return true; }
                dcmSlice2 slice = new dcmSlice2();
                slice.assignImg(img);
                lstSlice.Add(slice);
            }

            Console.WriteLine("{0}: {1}, {2} frame(s)", strFile, strKind, lstSlice.Count);
            bool isErr = false;
            for (int i = 0; i < lstSlice.Count; i++)
            {
                dcmSlice2 slice = lstSlice[i];
                Plane pl = slice.plImg;
                if (pl == null) { Console.WriteLine("  frame {0}: no image", i); isErr = true; continue; }
                // the window given on the command line, else the file's own, else the frame's own range
                Wlww wlww = wlwwArg ?? slice.wlwwOrg;
                if (wlww != null && (wlww.isUnset || wlww.dWw <= 0)) { wlww = null; }
                string strErr;
                Bitmap bmp = Plane.calcBmpFromPlane(pl, 0, false, slice.isMono1, wlww, out strErr);
                if (bmp == null) { Console.WriteLine("  frame {0}: {1}", i, strErr); isErr = true; continue; }
                string strPng = Path.Combine(strOutDir ?? Path.GetDirectoryName(Path.GetFullPath(strFile)),
                                             Path.GetFileName(strFile) + "." + i + ".png");
                bmp.Save(strPng, ImageFormat.Png);
                bmp.Dispose();
                Console.WriteLine("  frame {0}: {1} x {2}, {3} sample(s), type {4}, rescale slope {5} intercept {6}, window {7} -> {8}",
                    i, pl.iPxWid, pl.iPxHei, pl.iSmpPerPx, TYP[(int)pl.typData], pl.dRS, pl.dRI,
                    wlww == null ? "own range" : ("WL " + wlww.dWl + " WW " + wlww.dWw), strPng);
            }
            return isErr;
        }

        // Plane.TypData in its numeric order (the enum has several spellings for each value)
        static readonly string[] TYP = { "uint8", "int8", "uint16", "int16", "uint32", "int32", "uint64", "int64", "float32", "float64" };

        /// <summary>The data file an .mhd names (ElementDataFile), else the .raw beside it.</summary>
        static string mhdDataFile(string strMhd)
        {
            foreach (string strLn in File.ReadAllLines(strMhd))
            {
                int iInd = strLn.IndexOf('=');
                if (strLn.StartsWith("ElementDataFile") && 0 < iInd)
                {
                    return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(strMhd)), strLn.Substring(iInd + 1).Trim());
                }
            }
            return Path.ChangeExtension(strMhd, ".raw");
        }
    }
}
