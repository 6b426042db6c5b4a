// STAND-IN for Managed DirectX 9 (Microsoft.DirectX.dll / Microsoft.DirectX.Direct3D.dll), a Windows-only
// renderer that cannot be had here. It holds only the types and members that DxViewer (022: DxImageOverlay,
// DxShape) calls, with the real enum values. It draws nothing: every vertex list, text and texture that
// reaches a Device is recorded in Device.Calls (in call order, one DeviceCall each, "Present" ends a frame),
// so an example or a test can print or check them. Text is measured at a fixed pitch: each character is
// half the font height wide (rounded up), each line one font height high.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX
{
    /// <summary>Error of a DirectX call.</summary>
    public class DirectXException : Exception
    {
        public DirectXException() { }
        public DirectXException(string message) : base(message) { }
        public DirectXException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1, Reference = 2 }

    [Flags]
    public enum CreateFlags { SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40 }

    public enum SwapEffect { Discard = 1 }

    public enum Blend { SourceAlpha = 5, InvSourceAlpha = 6 }

    public enum TextureFilter { Point = 1, Linear = 2, PyramidalQuad = 6 }

    public enum SamplerStageStates { MagFilter = 5 }

    [Flags]
    public enum ClearFlags { Target = 1 }

    [Flags]
    public enum SpriteFlags { None = 0 }

    [Flags]
    public enum VertexFormats { Transformed = 4, Diffuse = 0x40 }

    public enum PrimitiveType { LineList = 2, LineStrip = 3, TriangleList = 4 }

    [Flags]
    public enum DrawTextFormat { None = 0, Center = 1, Right = 2, WordBreak = 16 }

    public enum FontWeight { Medium = 500, Bold = 700 }

    /// <summary>Vertex layouts.</summary>
    public class CustomVertex
    {
        /// <summary>A vertex in screen pixels (already transformed) with a colour.</summary>
        public struct TransformedColored
        {
            public float X, Y, Z, Rhw;
            public int Color;

            public TransformedColored(float xvalue, float yvalue, float zvalue, float rhwvalue, int c)
            {
                X = xvalue; Y = yvalue; Z = zvalue; Rhw = rhwvalue; Color = c;
            }

            public override string ToString() { return "(" + X + "," + Y + ")"; }
        }
    }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public Control DeviceWindow;
    }

    public class RenderStates
    {
        public bool AlphaBlendEnable { get; set; }
        public Blend SourceBlend { get; set; }
        public Blend DestinationBlend { get; set; }
    }

    /// <summary>Stand-in record: one call that reached a Device.</summary>
    public class DeviceCall
    {
        public string Name;                                 // DrawUserPrimitives, DrawText, Draw2D, Present
        public PrimitiveType PrimitiveType;
        public int PrimitiveCount;
        public CustomVertex.TransformedColored[] Vertices;  // the vertices the primitive count uses
        public string Text;
        public Rectangle Rect;                              // DrawText: its rectangle (a point: size 0); Draw2D: place and size
        public DrawTextFormat Format;
        public Color Color;

        public override string ToString()
        {
            switch (Name)
            {
                case "DrawUserPrimitives":
                    string str = Name + " " + PrimitiveType + " x" + PrimitiveCount + " #" +
                        (Vertices.Length > 0 ? Vertices[0].Color.ToString("X8") : "") + ":";
                    foreach (CustomVertex.TransformedColored tc in Vertices) str += " " + tc;
                    return str;
                case "DrawText":
                    return Name + " \"" + Text.Replace("\n", "\\n") + "\" " +
                        (Rect.Size.IsEmpty ? "at (" + Rect.X + "," + Rect.Y + ")"
                            : "in (" + Rect.X + "," + Rect.Y + " " + Rect.Width + "x" + Rect.Height + ")") +
                        " " + Format + " " + Color.Name;
                case "Draw2D":
                    return Name + " " + Text + " to (" + Rect.X + "," + Rect.Y + " " + Rect.Width + "x" + Rect.Height + ") " + Color.Name;
                default:
                    return Name;
            }
        }
    }

    public class Device : IDisposable
    {
        /// <summary>Stand-in record of every call that reached any device, in order.</summary>
        public static readonly List<DeviceCall> Calls = new List<DeviceCall>();

        private bool m_isDisposed;
        private readonly RenderStates m_renderState = new RenderStates();

        /// <summary>
        /// In this stub the arguments are ignored and no device is made, whereas Managed DirectX
        /// creates a Direct3D device for the window and throws when it cannot.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, IntPtr renderWindowHandle,
            CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        { }

        /// <summary>
        /// This stub never raises DeviceLost; Managed DirectX raises it when the device is lost.
        /// </summary>
        public event EventHandler DeviceLost;

        public RenderStates RenderState { get { return m_renderState; } }

        public VertexFormats VertexFormat { get; set; }

        /// <summary>
        /// Here the result is true until Dispose, so a lost device never occurs; the real call
        /// reports the device's cooperative state.
        /// </summary>
        public bool CheckCooperativeLevel() { return !m_isDisposed; }

        public void SetSamplerState(int stage, SamplerStageStates state, int value) { }

        /// <summary>
        /// Clear, BeginScene and EndScene do nothing in this stub; in Direct3D they clear the
        /// render target and bracket the scene's drawing.
        /// </summary>
        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil) { }

        public void BeginScene() { }

        public void EndScene() { }

        public void Present() { record(new DeviceCall { Name = "Present" }); }

        public void DrawUserPrimitives(PrimitiveType primitiveType, int primitiveCount, object vertexStreamZeroData)
        {
            CustomVertex.TransformedColored[] atc = (CustomVertex.TransformedColored[])vertexStreamZeroData;
            int iUsed = primitiveType == PrimitiveType.LineList ? primitiveCount * 2
                : primitiveType == PrimitiveType.LineStrip ? primitiveCount + 1 : primitiveCount * 3;
            if (atc.Length < iUsed) throw new DirectXException("vertex data holds " + atc.Length + " vertices, " + iUsed + " needed");
            CustomVertex.TransformedColored[] atcUsed = new CustomVertex.TransformedColored[iUsed];
            Array.Copy(atc, atcUsed, iUsed);
            record(new DeviceCall { Name = "DrawUserPrimitives", PrimitiveType = primitiveType,
                PrimitiveCount = primitiveCount, Vertices = atcUsed });
        }

        public void Dispose() { m_isDisposed = true; }

        internal static void record(DeviceCall call) { lock (Calls) Calls.Add(call); }
    }

    public class Texture : IDisposable
    {
        internal Size m_size;
        public void Dispose() { }
    }

    public class TextureLoader
    {
        /// <summary>
        /// The device and readBytes are ignored here: the whole stream is read as a bitmap and only
        /// its size is kept, while Managed DirectX loads readBytes bytes into a texture on that
        /// device.
        /// </summary>
        public static Texture FromStream(Device device, Stream stream, int readBytes)
        {
            try
            {
                using (Bitmap bmp = new Bitmap(stream))
                    return new Texture { m_size = bmp.Size };
            }
            catch (ArgumentException e)
            {
                throw new DirectXException("D3DXERR_INVALIDDATA", e);
            }
        }
    }

    public class Sprite : IDisposable
    {
        public Sprite(Device device) { }

        public void Begin(SpriteFlags flags) { }

        /// <summary>
        /// Only the texture size, destination rectangle and colour are recorded; the source
        /// rectangle and rotation are ignored, whereas Managed DirectX applies them when drawing.
        /// </summary>
        public void Draw2D(Texture srcTexture, Rectangle srcRectangle, SizeF destinationSize,
            PointF rotationCenter, float rotationAngle, PointF position, Color color)
        {
            Device.record(new DeviceCall { Name = "Draw2D",
                Text = "texture " + srcTexture.m_size.Width + "x" + srcTexture.m_size.Height,
                Rect = Rectangle.Round(new RectangleF(position, destinationSize)), Color = color });
        }

        public void End() { }

        public void Dispose() { }
    }

    public struct FontDescription
    {
        public int Height;
        public string FaceName;
        public bool IsItalic;
        public FontWeight Weight;
    }

    public class Font : IDisposable
    {
        private readonly FontDescription m_fd;

        public Font(Device device, FontDescription description) { m_fd = description; }

        public Rectangle MeasureString(Sprite sprite, string text, DrawTextFormat format, Color color)
        {
            int iCols = 0;
            string[] astrLine = text.Split('\n');
            foreach (string strLine in astrLine) iCols = Math.Max(iCols, strLine.Length);
            return new Rectangle(0, 0, iCols * ((m_fd.Height + 1) / 2), astrLine.Length * m_fd.Height);
        }

        public int DrawText(Sprite sprite, string text, Rectangle rect, DrawTextFormat format, Color color)
        {
            Device.record(new DeviceCall { Name = "DrawText", Text = text, Rect = rect, Format = format, Color = color });
            return MeasureString(sprite, text, format, color).Height;
        }

        public int DrawText(Sprite sprite, string text, int x, int y, Color color)
        {
            Device.record(new DeviceCall { Name = "DrawText", Text = text, Rect = new Rectangle(x, y, 0, 0), Color = color });
            return MeasureString(sprite, text, DrawTextFormat.None, color).Height;
        }

        public void Dispose() { }
    }
}
