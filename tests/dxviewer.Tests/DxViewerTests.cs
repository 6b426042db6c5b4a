using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using coor;
using DxViewer;
using ImageOverlay;
using Microsoft.DirectX.Direct3D;
using Xunit;

public class DxImageOverlayTests
{
    // A shape list and a top-left text on a 200x100 panel: after redraw the stand-in device got the
    // ruler (shown from the start), the text in the top-left area, the line's vertices and its number.
    [Fact]
    public void RedrawSendsShapeAndCornerTextToDevice()
    {
        using (Form frm = new Form())
        {
            Panel pnl = new Panel();
            pnl.Size = new Size(200, 100);
            frm.Controls.Add(pnl);
            ImageView view = new DxImageOverlay();
            view.isRedrawManual = true;
            Assert.False(view.initialize(frm, pnl));
            view.iArea1Wid = 50;
            view.strTextTopLeft = "TL";
            view.lstShape = new List<Shape2d> { new Line2d(new Pt2d(10, 20), new Pt2d(50, 20), null) };
            lock (Device.Calls) Device.Calls.Clear();

            view.redraw();

            List<DeviceCall> calls = Device.Calls;
            Assert.Equal(new[] { "DrawUserPrimitives", "DrawText", "DrawUserPrimitives", "DrawText", "Present" },
                calls.ConvertAll(c => c.Name).ToArray());
            // ruler: 6 ticks below (x = 100 + (-25..25 step 10), y 90..100), 6 at the right
            Assert.Equal(12, calls[0].PrimitiveCount);
            Assert.Equal(new PointF(75, 90), new PointF(calls[0].Vertices[0].X, calls[0].Vertices[0].Y));
            Assert.Equal(new PointF(200, 75), new PointF(calls[0].Vertices[23].X, calls[0].Vertices[23].Y));
            // top-left text in the left half of the drawable area (200-6) x (100-6)
            Assert.Equal("TL", calls[1].Text);
            Assert.Equal(new Rectangle(0, 0, 97, 94), calls[1].Rect);
            // the line, solid and thin: one LineList segment in the shape colour
            Assert.Equal(PrimitiveType.LineList, calls[2].PrimitiveType);
            Assert.Equal(1, calls[2].PrimitiveCount);
            Assert.Equal(new[] { 10f, 20f, 50f, 20f },
                new[] { calls[2].Vertices[0].X, calls[2].Vertices[0].Y, calls[2].Vertices[1].X, calls[2].Vertices[1].Y });
            Assert.Equal(Color.Orange.ToArgb(), calls[2].Vertices[0].Color);
            // its number at its start point
            Assert.Equal("1", calls[3].Text);
            Assert.Equal(new Point(10, 20), calls[3].Rect.Location);
            view.Dispose();
        }
    }

    // initialize without a control fails and leaves the view unloaded, so a later initialize with
    // one succeeds; once initialized, another initialize is refused.
    [Fact]
    public void FailedInitializeCanBeRepeatedAndASecondOneIsRefused()
    {
        using (Form frm = new Form())
        {
            Panel pnl = new Panel();
            frm.Controls.Add(pnl);
            ImageView view = new DxImageOverlay();
            Assert.True(view.initialize(null, null));
            Assert.False(view.initialize(frm, pnl));
            Assert.True(view.initialize(frm, pnl));
            view.Dispose();
        }
    }
}

public class ShapeHitTests
{
    [Fact]
    public void LineIsOverNearSegmentOnly()
    {
        Line2d ln = new Line2d(new Pt2d(0, 0), new Pt2d(10, 0), null);
        Assert.True(ln.isOver(new Pt2d(5, 1), 1.5));
        Assert.True(ln.isOver(new Pt2d(11, 0), 1.5));
        Assert.False(ln.isOver(new Pt2d(12, 0), 1.5));   // past the end, though on the line's extension
        Assert.False(ln.isContained(new Pt2d(5, 0)));    // a segment has no inside
    }
}
