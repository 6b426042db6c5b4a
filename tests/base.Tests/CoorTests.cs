using System.Collections.Generic;
using coor;
using Xunit;

public class CoorTests
{
    [Fact]
    public void Coor2dArithmetic()
    {
        Pt2d a = new Pt2d(1, 2), b = new Pt2d(4, 6);
        Ve2d v = b - a;
        Assert.Equal(5.0, v.dLen(), 9);
        Assert.Equal("2.5,4", (a + v * 0.5).ToString());
        Assert.Equal(0.0, new Ve2d(1, 0) & new Ve2d(0, 3));
        Assert.Equal(0.6, Ve2d.calcDCos(v, new Ve2d(1, 0)), 9);
        // dcmSlice2 finds where an edge crosses the slice from the signed distances -1 and 3:
        // each weight belongs to the point before it, so the crossing is a quarter of the way.
        Pt2d pt2dCross = Pt2d.calcPt2dInDivi(new Pt2d(0, 0), -3, new Pt2d(4, 0), -1);
        Assert.Equal(1.0, pt2dCross.dX, 9);
        Assert.True(new Pt2d().isEmpty);
    }

    static Polygon2d polyL()
    {   // an L shape: the square (0,0)-(10,10) without its upper right quarter
        List<Pt2d> lst = new List<Pt2d> {
            new Pt2d(0, 0), new Pt2d(10, 0), new Pt2d(10, 5), new Pt2d(5, 5), new Pt2d(5, 10), new Pt2d(0, 10) };
        return new Polygon2d(lst, true, "roi");
    }

    [Fact]
    public void PolygonContainsAndIsOver()
    {
        Polygon2d poly = polyL();
        Assert.True(poly.isContained(new Pt2d(2, 8)));
        Assert.True(poly.isContained(new Pt2d(8, 2)));
        Assert.False(poly.isContained(new Pt2d(8, 8)));      // the notch
        Assert.False(poly.isContained(new Pt2d(-1, 5)));
        Assert.True(poly.isOver(new Pt2d(7, 5.5), 1.0));      // near the edge (5,5)-(10,5)
        Assert.False(poly.isOver(new Pt2d(2, 2), 1.0));
        Assert.Equal(Shape2d.Kind.Polygon, poly.kind);
    }

    [Fact]
    public void PolygonConvertsEveryPoint()
    {
        Shape2d sh = polyL().convShWithConvPt2d(pt => new Pt2d(pt.dX * 2 + 100, pt.dY * 2));
        Assert.True(sh.isContained(new Pt2d(104, 16)));
        Assert.False(sh.isContained(new Pt2d(2, 8)));
        Assert.Equal(100f, sh.ptfStart.X);
        Assert.Equal("roi", sh.strExp);
    }
}
