// DxViewerExample: L7 - a DxImageOverlay (022) on a panel of a form, used through 001's ImageView contract,
// drawn on the DirectX stand-in (stubs/DirectX). Prints the vertices and texts that reached the device.
// Run: xvfb-run -a mono bin/DxViewerExample.exe
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using coor;
using DxViewer;
using ImageOverlay;
using Microsoft.DirectX.Direct3D;

namespace DxViewerExample
{
    static class Program
    {
        [STAThread]
        static int Main()
        {
            Form frm = new Form();
            frm.ClientSize = new Size(320, 240);
            frm.Text = "DxViewerExample";
            Panel pnl = new Panel();
            pnl.Location = new Point(0, 0);
            pnl.Size = new Size(320, 240);
            frm.Controls.Add(pnl);

            ImageView view = new DxImageOverlay();
            view.isRedrawManual = true;                     // one frame, drawn by redraw() below
            if (view.initialize(frm, pnl))                  // true: failed
            {
                Console.WriteLine("initialize failed: " + view.strError);
                return 1;
            }
            Console.WriteLine("state after initialize: " + view.enumState);

            // a 64x48 grey ramp, shown at (32,24) twice its size
            Bitmap bmp = new Bitmap(64, 48);
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    bmp.SetPixel(x, y, Color.FromArgb(x * 4, x * 4, x * 4));
            view.bmpImg = bmp;
            view.rectfImg = new RectangleF(32, 24, 128, 96);

            // the four corner texts (top left over half the width)
            view.iArea1Wid = 50;
            view.strTextTopLeft = "DOE^JOHN\nID 12345";
            view.strTextTopRight = "CT 2024-01-02";
            view.strTextBottomLeft = "WL 40 WW 400";
            view.strTextBottomRight = "x2.0";

            // a line and a circle
            view.lstShape = new List<Shape2d> {
                new Line2d(new Pt2d(40, 40), new Pt2d(120, 80), "line"),
                new Circle2d(new Pt2d(200, 120), new Pt2d(210, 120), "circle") };

            // cross lines: a solid horizontal front line and a solid vertical plane line
            view.isDashCrossFront = false;
            view.isDashCrossPlane = false;
            view.apt2dFrontCross = new Pt2d[] { new Pt2d(0, 120), new Pt2d(320, 120) };
            view.apt2dPlaneCross = new Pt2d[] { new Pt2d(160, 0), new Pt2d(160, 240) };

            // the ruler (shown by default, 1 pixel per unit)
            view.isShowRuler = true;

            view.redraw();
            Console.WriteLine("state after redraw: " + view.enumState);

            Console.WriteLine("calls that reached the device: " + Device.Calls.Count);
            foreach (DeviceCall call in Device.Calls)
                Console.WriteLine("  " + call);

            view.Dispose();
            frm.Dispose();
            return 0;
        }
    }
}
