/*
 * Declares, without implementing anything, the members an image view must supply: a base bitmap
 * and its placement, an optional fused second bitmap with an alpha value, four corner texts plus
 * an orientation text array, shapes, three sets of cross markers, a correspondence point, a loupe,
 * a ruler with per-axis pixel density, and scroll positions. Each overlay group comes with its own
 * color, font or pen style. Subclasses hold all state; callers set these properties, then use
 * initialize, redraw and Dispose to run the view's lifecycle.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using coor;

namespace ImageOverlay
{
	/***********************************************************************/
	public abstract class ImageView
	{
		/// <summary>
		/// Values reported through enumState; no transition between them is defined at this level.
		/// </summary>
		public enum state { unloaded, initializing, loaded, drawing, disposing };

		/* public 変数 */
		abstract public string strError { get; }
		/// <summary>
		/// Read-only, so callers can observe the lifecycle stage but cannot set it.
		/// </summary>
		abstract public state enumState { get; }
		abstract public bool isRedrawManual { get; set; }
		abstract public System.Drawing.Drawing2D.InterpolationMode ipMode { get; set; }
		abstract public bool isNoDrop { get; set; }
		abstract public bool isOkDwmFlush { get; }
		/// <summary>
		/// The bitmap and the two placement rectangles below are set separately; nothing here keeps
		/// the float and integer rectangles consistent.
		/// </summary>
		abstract public System.Drawing.Bitmap bmpImg { get; set; }
		abstract public RectangleF rectfImg { get; set; }
		abstract public Rectangle rectImg { get; set; }
		abstract public Bitmap ControlBitmap { get; }
		abstract public bool isCached { get; set; }
		/// <summary>
		/// Fused second image, drawn in rectfFusion with blending weight fAlphaFusion, as each
		/// subclass defines.
		/// </summary>
		abstract public Bitmap bmpFusion { get; set; }
		abstract public RectangleF rectfFusion { get; set; }
		abstract public float fAlphaFusion { get; set; }
		abstract public Color colTopLeft { get; set; }
		abstract public Font fontTopLeft { get; set; }
		abstract public bool isArea1Px { get; set; }
		abstract public int iArea1Wid { get; set; }
		abstract public string strTextTopLeft { get; set; }
		abstract public Color colTopRight { get; set; }
		abstract public Font fontTopRight { get; set; }
		abstract public string strTextTopRight { get; set; }
		abstract public Color colBottomLeft { get; set; }
		abstract public Font fontBottomLeft { get; set; }
		abstract public string strTextBottomLeft { get; set; }
		abstract public Color colBottomRight { get; set; }
		abstract public Font fontBottomRight { get; set; }
		abstract public string strTextBottomRight { get; set; }
		abstract public Color colOri { get; set; }
		abstract public Font fontOri { get; set; }
		abstract public string[] astrTextOri { get; set; }
		abstract public Color colShape { get; set; }
		abstract public Font fontShape { get; set; }
		abstract public bool isDashShape { get; set; }
		abstract public float fWidthShape { get; set; }
		abstract public List<Shape2d> lstShape { get; set; }
		abstract public Color colCrossFront { get; set; }
		abstract public Color colCrossPlane { get; set; }
		abstract public Color colCrossBack { get; set; }
		abstract public bool isDashCrossFront { get; set; }
		abstract public bool isDashCrossPlane { get; set; }
		abstract public bool isDashCrossBack { get; set; }
		abstract public float fWidthCrossFront { get; set; }
		abstract public float fWidthCrossPlane { get; set; }
		abstract public float fWidthCrossBack { get; set; }
		/// <summary>
		/// Distance that applies to the corner cross points; apt2dCornerCross has no color or pen
		/// members of its own.
		/// </summary>
		abstract public double dDistCornerCross { get; set; }
		/// <summary>
		/// Each point array pairs with the matching color, dash flag and width for front, plane or
		/// back.
		/// </summary>
		abstract public Pt2d[] apt2dFrontCross { get; set; }
		abstract public Pt2d[] apt2dPlaneCross { get; set; }
		abstract public Pt2d[] apt2dBackCross { get; set; }
		abstract public Pt2d[] apt2dCornerCross { get; set; }
		abstract public Color colCorrespond { get; set; }
		abstract public bool isDashCorrespond { get; set; }
		abstract public float fWidthCorrespond { get; set; }
		abstract public Pt2d pt2dCorrespond { get; set; }
		abstract public Bitmap bmpLoupe { get; set; }
		abstract public Rectangle rectLoupe { get; set; }
		abstract public Color colRuler { get; set; }
		abstract public bool isShowRuler { get; set; }
		/// <summary>
		/// Separate X and Y densities allow non-square pixels for the ruler.
		/// </summary>
		abstract public float PixelsPerMeterX { get; set; }
		abstract public float PixelsPerMeterY { get; set; }
		abstract public Color colScr { get; set; }
		/// <summary>
		/// Current and total scroll position per axis, drawn in colScr.
		/// </summary>
		abstract public int iXScrCur { get; set; }
		abstract public int iXScrAll { get; set; }
		abstract public int iYScrCur { get; set; }
		abstract public int iYScrAll { get; set; }

		/* methods */
		abstract public void clearError();
		/// <summary>
		/// Takes the hosting form and the control to draw on; failure text is read through strError
		/// and reset by clearError.
		/// </summary>
		abstract public bool initialize(Form frmViewArg, Control ctrlViewArg);
		abstract public void Dispose();
		abstract public void redraw();
	}

}
