/*
 * Draws an image, an optional second image blended over it, and a set of overlays onto a Windows
 * Forms control with Direct3D. The overlays are corner and axis captions, user shapes, section
 * lines, a cross-hair, a magnifier, a ruler, scroll marks and a cache marker. Each public setter
 * stores its value in a ...Buf field, raises a matching flag and, unless manual redraw is on,
 * calls redraw. redraw turns each flagged value into a Direct3D texture, font or DxShape vertex
 * list in a ...Draw field, clears the flag, then calls dxDraw to render in a fixed order and
 * present. initialize must succeed before redraw draws anything, and Dispose releases device
 * objects and re-raises the flags so the next initialize rebuilds them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ImageOverlay;

using System.IO;
using System.Threading;
using System.Drawing.Imaging;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using coor;

using Font = System.Drawing.Font;

#pragma warning disable CS1587

namespace DxViewer
{
    /// <summary>
    /// 描画ダイレクトＸクラス。
    /// </summary>
    public class DxImageOverlay : ImageView, System.IDisposable
    {
    #region フィールド値

        // 他メソッドへ渡された表示エラー記述
        private string m_strError;

        // 状態
        private state m_state;

        // 再描画マニュアル指定(デフォルト false:自動描画)
        private bool m_isRedrawManual;

    // 表示用

        // 親フォーム
        private Form m_frmView;

        // 出力ピクチャボックスコントロール
        private Control m_ctrlView;

        /// <summary>
        /// 描画可能領域
        /// </summary>
        private Rectangle m_rectAll;

        // Directx描画用
        private Device m_dxDev;                    // デバイス
        /// <summary>
        /// initialize creates the device and the sprite, and Dispose releases them. Every texture
        /// and font that redraw builds is created on this device, so Dispose releases those objects
        /// before the device itself.
        /// </summary>
        private Sprite m_dxSprite;                 // スプライト

    // 画像表示用

        // 表示する画像
        private Bitmap m_bmpImgBuf;

        // 新しい画像を描くとき true
        private bool m_isNewTxrImgDraw;

        /// <summary>
        /// 表示するTexureの画像
        /// </summary>
        private Texture m_dxTxrImgDraw;

        // 画像の表示場所
        private RectangleF m_rectfImgBuf;

        // 新しい位置を描くとき true
        private bool m_isNewRectImgDraw;

        /// <summary>
        /// Textureの表示場所
        /// </summary>
        private RectangleF m_rectfImgDraw;

    // 重ね合わせ用

        // 重ね合わせる画像
        private Bitmap m_bmpFusionBuf;

        // 新しい画像を描くとき true
        private bool m_isNewBmpFusionDraw;

        /// <summary>
        /// 表示するTexureの画像
        /// </summary>
        private Texture m_dxTxrFusionDraw;

        // 画像の表示場所
        private RectangleF m_rectfFusionBuf;

        // 新しい位置を描くとき true
        private bool m_isNewRectFusionDraw;

        /// <summary>
        /// Textureの表示場所
        /// </summary>
        private RectangleF m_rectfFusionDraw;

        // 重ね合わせ画像の透明度
        private float   m_fAlfaFusionBuf;

        // 新しい透明度を描くとき true
        private bool m_isNewIAlphaFusionDraw;

        /// <summary>
        /// Fusionの透明度（0～255）
        /// </summary>
        private int m_iAlfaFusionDraw;

    // キャッシュ表示

        // キャッシュ表示の色
        private Color m_colCachedBuf;

        // キャッシュを行う - true
        private bool m_isCachedBuf;

        // 新しい位置を描くとき true
        private bool m_isNewCachedDraw;

        /// <summary>
        /// キャッシュ表示の図形
        /// </summary>
        private DxShape m_dxShCachedDraw;

    // 左上データ

        // 左上文字色
        private Color m_col1Buf;

        // 新しい表示場所を描く
        private bool m_isNewCol1Draw;

        // 左上文字色
        private Color m_col1Draw;

        // 左上使用文字
        private Font m_font1Buf;

        // 新しい表示場所を描く
        private bool m_isNewDxFont1Draw;

        // 左上文字使用文字
        private Microsoft.DirectX.Direct3D.Font m_dxFont1Draw;

        // 左上テキストの表示領域を、ピクセル指定 - true、百分率指定 - false
        private bool m_isArea1PxBuf;

        // 左上テキストの表示領域の指定値
        private int m_iArea1Buf;

        // 新しい表示場所を描く
        private bool m_isNewArea1Draw;

        // 左上テキストの表示領域
        private Rectangle m_rectArea1Draw;

        // 左上文字
        private string m_strText1Buf;

        // 新しい表示場所を描く
        private bool m_isNewText1Draw;

        // 左上文字
        private string m_strText1Draw;

    #region 右上データ

        // 右上文字色
        private Color m_col2Buf;

        // 新しい表示場所を描く
        private bool m_isNewCol2Draw;

        // 右上文字色
        private Color m_col2Draw;

        // 右上使用文字
        private Font m_font2Buf;

        // 新しい表示場所を描く
        private bool m_isNewDxFont2Draw;

        // 右上文字使用文字
        private Microsoft.DirectX.Direct3D.Font m_dxFont2Draw;      // 右上文字使用文字

        // 右上文字
        private string m_strText2Buf;

        // 新しい表示場所を描く
        private bool m_isNewText2Draw;
        
        // 右上文字
        private string m_strText2Draw;

    #endregion

    #region 左下データ

        // 左下文字色
        private Color m_col3Buf;

        // 新しい表示場所を描く
        private bool m_isNewCol3Draw;

        // 左下文字色
        private Color m_col3Draw;

        // 左下使用文字
        private Font m_font3Buf;

        // 新しい表示場所を描く
        private bool m_isNewDxFont3Draw;

        // 左下文字使用文字
        private Microsoft.DirectX.Direct3D.Font m_dxFont3Draw;      // 左下文字使用文字

        // 左下文字保存
        private string m_strText3Buf;

        // 新しい表示場所を描く
        private bool m_isNewText3Draw;
        
        // 左下文字保存
        private string m_strText3Draw;

        // 左下現在位置を描く領域
        private Rectangle m_rectText3Draw;

    #endregion

    #region 右下データ

        // 右下文字色
        private Color m_col4Buf;

        // 新しい表示場所を描く
        private bool m_isNewCol4Draw;

        // 右下文字色
        private Color m_col4Draw;

        // 右下使用文字
        private Font m_font4Buf;

        // 新しい表示場所を描く
        private bool m_isNewDxFont4Draw;

        // 右下文字使用文字
        private Microsoft.DirectX.Direct3D.Font m_dxFont4Draw;

        // 右下文字保存
        private string m_strText4Buf;

        // 新しい文字を描く
        private bool m_isNewText4Draw;
        
        // 右下文字保存
        private string m_strText4Draw;

        // 右下現在位置を描く領域
        private Rectangle m_rectText4Draw;

    #endregion
        
    #region 原点データ

        // 原点文字色
        private Color m_colOriBuf;

        // 新しい原点表示場所を描く
        private bool m_isNewColOriDraw;

        // 原点文字色
        private Color m_colOriDraw;

        // 原点使用文字
        private Font m_fontOriBuf;

        // 新しい原点表示場所を描く
        private bool m_isNewDxFontOriDraw;

        // 原点文字使用文字
        private Microsoft.DirectX.Direct3D.Font m_dxFontOriDraw;

        // 原点文字表示位置。
        // [0] 左端
        // [1] 下端
        // [2] 右端
        // [3] 上端
        private string[] m_astrTextOriBuf;

        // 新しい原点表示場所を描く
        private bool m_isNewTextOriDraw;

        // 原点文字表示位置。
        // [0] 左端
        // [1] 下端
        // [2] 右端
        // [3] 上端
        private string[] m_astrTextOriDraw;

        // 原点文字の表示領域
        // [0] 左端
        // [1] 下端
        // [2] 右端
        // [3] 上端
        private Rectangle m_rectOriLtDraw;
        /// <summary>
        /// Together with m_rectOriLtDraw, these hold the measured placement of the four origin
        /// captions. Rectangle.Empty means not measured yet: dxDraw measures the caption on the
        /// next frame and stores the result. redraw resets all four to Empty when the origin font
        /// or caption array changes.
        /// </summary>
        private Rectangle m_rectOriRtDraw;
        private Rectangle m_rectOriTopDraw;
        private Rectangle m_rectOriBottomDraw;

    #endregion

    #region ユーザー図形データ

        // ユーザー図形の色
        private Color m_colShapeBuf;

        // 新しいユーザー図形の場所を描く
        private bool m_isNewColShapeDraw;

        // ユーザー図形の色
        private Color m_colShapeDraw;

        // ユーザー図形使用文字
        private Font m_fontShapeBuf;

        // 新しいユーザー図形の場所を描く
        private bool m_isNewDxFontShapeDraw;

        // ユーザー図形文字使用文字
        private Microsoft.DirectX.Direct3D.Font m_dxFontShapeDraw;

        // ユーザー図形の破線モード true:破線 false:実線
        private bool m_isDashShapeBuf;

        // ユーザー図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる。)
        private float m_fWidthShapeBuf;

        // ユーザー図形保存
        private System.Collections.Generic.List<Shape2d> m_lstShapeBuf;

        // 新しい図形を描くか否か
        private bool m_isNewAdxShapeDraw;

        /// <summary>
        /// ユーザー図形の描画用座標リスト
        /// </summary>
        private System.Collections.Generic.List<DxShape> m_lstDxShapeDraw;

    #endregion

    #region 座標軸データ

        // 交差線色（切片：十字線、面内：直線、後方：破線）
        private Color m_colCrossFrontBuf;
        /// <summary>
        /// Front, plane and back each have their own color, dash mode and width. redraw passes the
        /// matching set to getDxShapeOfShape for the matching point list. The corner list borrows
        /// one of the three sets, chosen by the sign of m_dDistCorner.
        /// </summary>
        private Color m_colCrossPlaneBuf;
        private Color m_colCrossBackBuf;

        // 破線モード true:破線 false:実線
        private bool m_isDashCrossFrontBuf;
        private bool m_isDashCrossPlaneBuf;
        private bool m_isDashCrossBackBuf;

        // ユーザー図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        private float m_fWidthCrossFrontBuf;
        /// <summary>
        /// A width of 1.5 or less gives one-pixel line primitives. A wider value gives triangles
        /// that span this many pixels across the line, as built in getDxShapeOfShape.
        /// </summary>
        private float m_fWidthCrossPlaneBuf;
        private float m_fWidthCrossBackBuf;

        // コーナーの直線の長さを変える距離
        private double m_dDistCorner;

        /// <summary>
        /// フレーム座標の座標リスト
        /// </summary>
        private Pt2d[] m_apt2dCrossFrontBuf;

        /// <summary>
        /// スライス平面の座標リスト
        /// </summary>
        private Pt2d[] m_apt2dCrossPlaneBuf;

        /// <summary>
        /// メモリ座標の座標リスト
        /// </summary>
        private Pt2d[] m_apt2dCrossBackBuf;

        /// <summary>
        /// フレーム座標の座標リストの座標
        /// </summary>
        private Pt2d[] m_apt2dCrossCornerBuf;

        // コーナーの直線の表示
        private bool m_isNewAdxShCrossDraw;

        /// <summary>
        /// フレーム座標の描画用座標リスト
        /// </summary>
        private DxShape[] m_adxShCrossFrontDraw;

        /// <summary>
        /// スライス平面の描画用座標リスト
        /// </summary>
        private DxShape[] m_adxShCrossPlaneDraw;

        /// <summary>
        /// メモリ座標の描画用座標リスト
        /// </summary>
        private DxShape[] m_adxShCrossBackDraw;

        /// <summary>
        /// フレーム座標の座標の描画用座標リスト
        /// </summary>
        private DxShape[] m_adxShCrossCornerDraw;

    #endregion

    #region 交差線データ

        // 交差線色（ユーザー図形）
        private Color m_colCorrespondBuf;

        // 破線モード true:破線 false:実線
        private bool m_isDashCorrespondBuf;

        // ユーザー図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        private float m_fWidthCorrespondBuf;

        // 交差線表示の交点
        private Pt2d m_pt2dCorrespondBuf;

        // 交差線表示
        private bool m_isNewAdxShCorrespondDraw;

        /// <summary>
        /// 交差線の図形
        /// </summary>
        private DxShape[] m_adxShCorrespondDraw;

    #endregion
      
    #region ルーペ表示

        // 新規表示するルーペ画像
        private Bitmap m_bmpLoupeBuf;

        // ルーペ画像を新規描画する場合
        private bool m_isNewTxrLoupeDraw;

        /// <summary>
        /// ルーペ用Texutreの画像
        /// </summary>
        private Texture m_dxTxrLoupeDraw;

        // ルーペ表示の開始座標
        private Rectangle m_rectLoupeBuf;

        // ルーペ表示位置を新規描画する場合 
        private bool m_isNewRectLoupeDraw;

        /// <summary>
        /// ルーペ表示位置のTextureの表示場所
        /// </summary>
        private Rectangle m_rectLoupeDraw;

        /// <summary>
        /// ルーペ表示位置の白黒線描画用座標リスト
        /// </summary>
        private DxShape m_dxShLoupeDraw;

        #endregion

    #region 定規表示

        // 定規色
        private Color m_colRulerBuf;

        // 定規表示 true:表示 false:非表示
        private bool m_isShowRulerBuf;

        // １メートルの横方向の解像度
        private float m_fDpmXBuf;

        // １メートルの縦方向の解像度
        private float m_fDpmYBuf;

        // 定規を新規描画する場合
        private bool m_isNewDxShRulerDraw;

        /// <summary>
        /// 定規の描画用数値描画座標リスト
        /// </summary>
        private DxShape m_dxShRulerDraw;

    #endregion
        
    #region スクロール表示

        // スクロール色
        private Color m_colScrBuf;

        // スクロール（横方向）画像表示 左上の水平座標
        private int m_iXScrCurBuf;

        // スクロール（横方向）画像表示 画像の水平座標の最大サイズ
        private int m_iXScrAllBuf;

        // スクロール（縦方向）画像表示 左上の垂直座標
        private int m_iYScrCurBuf;

        // スクロール（縦方向）画像表示 画像の垂直座標の最大サイズ
        private int m_iYScrAllBuf;

        // スクロール（横方向）画像表示
        private bool m_isNewXScrDraw;

        // スクロール（縦方向）画像表示
        private bool m_isNewYSCrDraw;

        /// <summary>
        /// スクロールの線描画用数値描画座標リスト
        /// </summary>
        private DxShape m_dxShXScrLineDraw;

        /// <summary>
        /// スクロールの線描画用数値描画座標リスト
        /// </summary>
        private DxShape m_dxShYScrLineDraw;

        /// <summary>
        /// スクロールの描画用数値描画座標リスト
        /// </summary>
        private DxShape m_dxShXScrBarDraw;

        /// <summary>
        /// スクロールの描画用数値描画座標リスト
        /// </summary>
        private DxShape m_dxShYScrBarDraw;

    #endregion

    #region その他

        // イメージの表示品質 新規設定 true
        bool m_isNewIp;                                     

        // イメージの表示品質
        System.Drawing.Drawing2D.InterpolationMode m_ipBuf;  
              
        // TextureFilterの設定
        TextureFilter m_txrFilter;

        // 原点
        private readonly Point M_PT_0_0 = new Point(0, 0);

        // デフォルトの使用文字
        private readonly Font M_FONT_DEF = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Pixel);

        // 白の整数色
        private int M_INT_WHITE = Color.White.ToArgb();

        // 黒の整数色
        private int M_INT_BLACK = Color.Black.ToArgb();

    #endregion

    #region フラグ

        // 描画後に少し待ち、負荷を下げる (true:待つ) (false:待たない)
        private   bool    m_isNoDrop;

        // デスクトップが有効になっているか
        bool m_isOkDwmFlush;

    #endregion
    #endregion

    #region コンストラクタ
        /// <summary>
        /// データのみのコンストラクタ
        /// </summary>
        public DxImageOverlay()
        {
            //--- Clear
            m_strError = null;

            //--- 状態
            m_state = state.unloaded;

            //---
            m_isRedrawManual = false;

            // 表示部品
            m_frmView = null;
            // Both stay null until initialize receives a form and a control. redraw, ControlBitmap
            // and the shape building read m_ctrlView.ClientSize, so they depend on a successful
            // initialize first.
            m_ctrlView = null;

            // Directx描画用
            m_dxDev = null;                       // デバイス
            m_dxSprite = null;                    // スプライト

            // 画像表示用
            m_bmpImgBuf = null;

            // Most ...Draw flags start true, so the first redraw after initialize converts each
            // stored value into its drawable form, even a value still at its default.
            m_isNewTxrImgDraw = true;
            m_dxTxrImgDraw = null;

            m_rectfImgBuf = new RectangleF();

            m_isNewRectImgDraw = true;
            m_rectfImgDraw = new RectangleF();

            // キャッシュ用
            m_colCachedBuf = Color.Orange;
            m_isCachedBuf = false;
            m_isNewCachedDraw = true;
            m_dxShCachedDraw = null;

            // 重ね合わせ用
            m_bmpFusionBuf = null;

            m_isNewBmpFusionDraw = true;
            m_dxTxrFusionDraw = null;

            m_rectfFusionBuf = new RectangleF();

            m_isNewRectFusionDraw = true;
            m_rectfFusionDraw = new RectangleF();

            // The blend opacity is kept as a fraction. redraw scales it to 0–255 for the alpha of
            // the sprite tint.
            m_fAlfaFusionBuf = 0.5f;

            m_isNewIAlphaFusionDraw = true;
            // This matches the default fraction: 255 × 0.5 = 127.5, truncated to 127. The Draw
            // value therefore agrees with the Buf value before the first conversion.
            m_iAlfaFusionDraw = 127;

            // 左上用
            m_col1Buf = Color.LightGreen;

            m_isNewCol1Draw = true;
            m_col1Draw = Color.LightGreen;

            // Each caption slot gets its own clone of the default font rather than a reference to
            // M_FONT_DEF, so the slots hold separate Font objects that can be replaced one at a
            // time.
            m_font1Buf = (Font)M_FONT_DEF.Clone();

            m_isNewDxFont1Draw = true;
            m_dxFont1Draw = null;

            // m_iArea1Buf and m_isArea1PxBuf keep their field defaults of 0 and false. The first
            // redraw therefore computes a left-top area that is 0% of the drawable width until
            // iArea1Wid is set.
            m_isNewArea1Draw = true;

            m_strText1Buf = null;

            m_isNewText1Draw = true;
            m_strText1Draw = null;
            
            // 右上保存用
            m_col2Buf = Color.Orange;

            m_isNewCol2Draw = true;
            m_col2Draw = Color.Orange;

            m_font2Buf = (Font)M_FONT_DEF.Clone();

            m_isNewDxFont2Draw = true;
            m_dxFont2Draw = null;

            m_strText2Buf = null;

            m_isNewText2Draw = true;
            m_strText2Draw = null;

            // 左下用
            m_col3Buf = Color.Orange;

            m_isNewCol3Draw = true;
            m_col3Draw = Color.Orange;

            m_font3Buf = (Font)M_FONT_DEF.Clone();

            m_isNewDxFont3Draw = true;
            m_dxFont3Draw = null;

            m_strText3Buf = null;

            m_isNewText3Draw = true;
            m_strText3Draw = null;

            // 右下用
            m_col4Buf = Color.Orange;

            m_isNewCol4Draw = true;
            m_col4Draw = Color.Orange;

            m_font4Buf = (Font)M_FONT_DEF.Clone();

            m_isNewDxFont4Draw = true;
            m_dxFont4Draw = null;

            m_strText4Buf = null;

            m_isNewText4Draw = true;
            m_strText4Draw = null;
            
            // 原点用
            m_colOriBuf = Color.Yellow;

            m_isNewColOriDraw = true;
            m_colOriDraw = Color.Yellow;

            m_fontOriBuf = (Font)M_FONT_DEF.Clone();

            m_isNewDxFontOriDraw = true;
            m_dxFontOriDraw = null;

            // null means there are no origin captions. dxDraw also skips an array with fewer than
            // four entries, and it skips each null entry on its own.
            m_astrTextOriBuf = null;

            m_isNewTextOriDraw = true;
            m_astrTextOriDraw = null;

            // Empty marks each origin caption rectangle as not yet measured, so the first frame
            // that shows a caption measures it.
            m_rectOriLtDraw = Rectangle.Empty;
            m_rectOriRtDraw = Rectangle.Empty;
            m_rectOriTopDraw = Rectangle.Empty;
            m_rectOriBottomDraw = Rectangle.Empty;

            // ユーザー図形用
            m_colShapeBuf = Color.Orange;

            m_isNewColShapeDraw = true;
            m_colShapeDraw = Color.Orange;

            m_fontShapeBuf = (Font)M_FONT_DEF.Clone();

            m_isNewDxFontShapeDraw = true;
            m_dxFontShapeDraw = null;

            m_isDashShapeBuf = false;
            m_fWidthShapeBuf = 1.0f;
            // A null list draws no user shapes, because redraw turns it into a null draw list.
            m_lstShapeBuf = null;

            m_isNewAdxShapeDraw = true;
            m_lstDxShapeDraw = null;

            // 交差線用
            m_colCrossFrontBuf = Color.Orange;
            m_colCrossPlaneBuf = Color.Yellow;
            m_colCrossBackBuf = Color.Blue;

            // Cross lines start dashed at width 1, so they take the thin dashed branch of
            // getDxShapeOfShape.
            m_isDashCrossFrontBuf = true;
            m_isDashCrossPlaneBuf = true;
            m_isDashCrossBackBuf = true;

            m_fWidthCrossFrontBuf = 1.0f;
            m_fWidthCrossPlaneBuf = 1.0f;
            m_fWidthCrossBackBuf = 1.0f;

            // All four point lists start null, and redraw turns a null list into no cross lines
            // for that group.
            m_apt2dCrossFrontBuf = null;
            m_apt2dCrossPlaneBuf = null;
            m_apt2dCrossBackBuf = null;
            m_apt2dCrossCornerBuf = null;

            m_isNewAdxShCrossDraw = true;
            m_adxShCrossFrontDraw = null;
            m_adxShCrossPlaneDraw = null;
            m_adxShCrossBackDraw = null;
            m_adxShCrossCornerDraw = null;

            // 交差線用
            m_colCorrespondBuf = Color.Red;
            m_isDashCorrespondBuf = false;
            m_fWidthCorrespondBuf = 1.0f;
            // redraw draws no cross-hair while this point is null or reports isEmpty.
            m_pt2dCorrespondBuf = new Pt2d();

            m_isNewAdxShCorrespondDraw = true;
            m_adxShCorrespondDraw = null;

            // ルーペ表示
            m_bmpLoupeBuf = null;

            m_isNewTxrLoupeDraw = true;
            m_dxTxrLoupeDraw = null;

            m_rectLoupeBuf = new Rectangle();

            m_isNewRectLoupeDraw = true;
            m_rectLoupeDraw = new Rectangle();

            m_dxShLoupeDraw = null;

            // 定規表示
            m_colRulerBuf = Color.Violet;
            // The ruler starts visible at 1 pixel per unit. Its six ticks therefore start only 10
            // pixels apart around the centre of each edge.
            m_isShowRulerBuf = true;
            m_fDpmXBuf = 1.0f;
            m_fDpmYBuf = 1.0f;

            m_isNewDxShRulerDraw = true;
            m_dxShRulerDraw = null;

            // スクロール表示
            m_colScrBuf = Color.Orange;
            m_iXScrCurBuf = 0;
            m_iXScrAllBuf = 0;            
            m_iYScrCurBuf = 0;
            m_iYScrAllBuf = 0;
            
            // Unlike the other flags, these start false. No scroll marks are built until a scroll
            // property is set, or until Dispose raises these flags.
            m_isNewXScrDraw = false;
            m_isNewYSCrDraw = false;

            m_dxShXScrLineDraw = null;
            m_dxShYScrLineDraw = null;
            m_dxShXScrBarDraw = null;
            m_dxShYScrBarDraw = null;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DxImageOverlay()
        {
            // The finalizer calls the public Dispose. It touches Direct3D objects from the
            // finalizer thread, and GC.SuppressFinalize is never called.
            Dispose();
        }
    #endregion

    #region プロパティ
        /// <summary>
        /// 画像の初期化時のエラー記述
        /// </summary>
        public override string strError
        {
            get { return m_strError; }
        }

        /// <summary>
        /// 現在の状態
        /// </summary>
        public override state enumState
        {
            get { return m_state; }
        }        

        /// <summary>
        /// 再描画マニュアル指定(デフォルト false:自動描画)
        /// </summary>
        public  override bool isRedrawManual
        {
            get { return m_isRedrawManual; }
            set
            {
                // This only decides whether the data setters call redraw themselves. Switching
                // back to automatic does not draw by itself; the next setter that changes a value
                // or an explicit redraw does.
                m_isRedrawManual = value;
            }
        }

        /// <summary>
        /// 表示品質
        /// </summary>
        public override System.Drawing.Drawing2D.InterpolationMode ipMode
        {
            // 保存データを返す
            get { return m_ipBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_ipBuf == value)
                {
                    // An unchanged mode returns early. A new mode only raises m_isNewIp and,
                    // unlike most setters, does not call redraw. The new texture filter takes
                    // effect at the next redraw started elsewhere.
                    return;
                }

                // 表示品質の保存
                m_ipBuf = value;

                // 新規設定
                m_isNewIp = true;
            }
        }

        /// <summary>
        /// 負荷低減 true:描画後に待つ false:待たない
        /// </summary>
        public override bool isNoDrop
        {
            // 保存データを返す
            get { return m_isNoDrop; }

            // 保存データを更新
            set { m_isNoDrop = value; }
        }

        /// <summary>
        /// flushが有効
        /// </summary>
        public override bool isOkDwmFlush
        {
            // Only initialize sets this, to true on success. Dispose leaves it unchanged.
            get { return m_isOkDwmFlush; }
        }

        /// <summary>
        /// 表示する画像の設定
        /// </summary>
        public override Bitmap bmpImg
        {
            // 保存データを返す
            get { return m_bmpImgBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_bmpImgBuf == (object)value)
                {
                    // The comparison is by reference. Assigning the same Bitmap again after
                    // changing its pixels returns here and the texture is not rebuilt. Assigning a
                    // different Bitmap object makes redraw load a new texture.
                    return;
                }

                // 新規設定
                m_isNewTxrImgDraw = true;

                // 画像保存
                m_bmpImgBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    // In automatic mode every change redraws at once, so setting several
                    // properties in a row renders several frames. Setting isRedrawManual and
                    // calling redraw once after the changes renders one frame for all of them.
                    redraw();
                }
            }
        }

        /// <summary>
        /// 画像の表示場所の設定(Rectangle window)
        /// </summary>
        public override Rectangle rectImg
        {
            // 保存データを整数で返す
            get
            {
                // Each float component is truncated toward zero. A stored X of 10.7 reads back as
                // 10, and a width of 99.9 reads back as 99.
                return new Rectangle((int)m_rectfImgBuf.X, (int)m_rectfImgBuf.Y, (int)m_rectfImgBuf.Width, (int)m_rectfImgBuf.Height);
            }

            // 新規設定 -------------
            set
            {
                // Routing through rectfImg gives the integer setter the same equality check, flag
                // and redraw as the float setter.
                rectfImg = new RectangleF((float)value.X, (float)value.Y, (float)value.Width, (float)value.Height);
            }
        }

        /// <summary>
        /// 画像の表示場所の設定(RectangleF texture)
        /// </summary>
        public override RectangleF rectfImg
        {
            // 保存データを返す
            get { return m_rectfImgBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_rectfImgBuf == value) 
                {
                    // RectangleF equality compares all four components exactly, so any change in
                    // position or size counts as new.
                    return;
                }

                // 新規設定
                m_isNewRectImgDraw = true;

                // 矩形の保存
                m_rectfImgBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 表示コントロールに見えている画面の画像を返す
        /// </summary>
        public override Bitmap ControlBitmap
        {
            // データを返す
            get 
            {
                // This captures the screen pixels that the control covers, so any window on top of
                // it is captured too. The caller owns the returned bitmap.
                Rectangle rect = m_ctrlView.RectangleToScreen(m_ctrlView.ClientRectangle);

                // The bitmap has the client size, and CopyFromScreen fills it pixel for pixel from
                // the screen position of the client area.
                Bitmap bmp = new Bitmap(m_ctrlView.ClientSize.Width, m_ctrlView.ClientSize.Height);
                Graphics g = Graphics.FromImage(bmp);
                g.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                // The Graphics is released here. The Bitmap is not, because it is handed to the
                // caller.
                g.Dispose();

                return bmp; 
            }
        }

        /// <summary>
        /// キャッシュ表示をつける - true
        /// </summary>
        public override bool isCached
        {
            // 保存データを返す
            get { return m_isCachedBuf; }

            // 保存データを更新し、描画も行う -----
            set
            {
                // 前回と同じ
                if (value == m_isCachedBuf) 
                {
                    return;
                }

                // キャッシュ書き込み
                m_isCachedBuf = value;
                // This takes effect at the next redraw. The setter does not draw.
                m_isNewCachedDraw = true;
            }
        }

        /// <summary>
        /// 重合わせ画像の設定
        /// </summary>
        public override Bitmap bmpFusion
        {
            // 保存データを返す
            get { return m_bmpFusionBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_bmpFusionBuf == (object)value)
                {
                    // As with bmpImg, this is a reference comparison. The same Bitmap object
                    // reassigned after editing does not rebuild the fusion texture.
                    return;
                }

                // 画像設定
                m_bmpFusionBuf = value;

                // 新規設定
                m_isNewBmpFusionDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 重ね合わせ画像の表示場所
        /// </summary>
        public override RectangleF rectfFusion
        {
            // 保存データを返す
            get { return m_rectfFusionBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_rectfFusionBuf == value)
                {
                    return;
                }

                // 矩形の保存
                m_rectfFusionBuf = value;

                // 新規設定
                m_isNewRectFusionDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 重ね合わせ画像の透明度
        /// </summary>
        public override float fAlphaFusion
        {
            // 保存データを返す
            get { return m_fAlfaFusionBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_fAlfaFusionBuf == value)
                {
                    // Exact float equality is used, so a value that differs from the stored one
                    // only by rounding still raises the flag and redraws.
                    return;
                }

                // 重ね合わせ画像の透明度
                m_fAlfaFusionBuf = value;

                // 新規設定
                m_isNewIAlphaFusionDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 左上テキストの色
        /// </summary>
        public override Color colTopLeft
        {
            // 保存データを返す
            get { return m_col1Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_col1Buf == value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewCol1Draw = true;

                // 表示色の保存
                m_col1Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 左上テキストの使用文字
        /// </summary>
        public override Font fontTopLeft
        {
            // 保存データを返す
            get { return m_font1Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_font1Buf == (object)value)
                {
                    // Fonts are compared by reference. A different Font object with identical
                    // settings still makes redraw build a new Direct3D font.
                    return;
                }

                // 新ブラシの作成
                m_isNewDxFont1Draw = true;
                
                // 使用文字
                m_font1Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 左上テキストの表示領域の指定方法 ture:ピクセル数 false:百分率
        /// </summary>
        public override bool isArea1Px
        {
            // 保存データを返す
            get { return m_isArea1PxBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_isArea1PxBuf == value)
                {
                    // isArea1Px and iArea1Wid only raise m_isNewArea1Draw. Neither calls redraw,
                    // so a new area takes effect at the next redraw started by another setter or
                    // by the caller.
                    return;
                }

                // ピクセル数
                m_isArea1PxBuf = value;

                // 新ブラシの作成
                m_isNewArea1Draw = true;
            }
        }

        /// <summary>
        /// 左上テキストの表示領域の指定値
        /// </summary>
        public override int iArea1Wid
        {
            // 保存データを返す
            get { return m_iArea1Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_iArea1Buf == value)
                {
                    // In pixel mode, redraw caps this value at the drawable width. In percent mode
                    // it is used as given, so 150 gives an area one and a half times as wide as
                    // m_rectAll.
                    return;
                }

                // m_isArea1PxBuf:true:ピクセル数 false:百分率
                m_iArea1Buf = value;

                // 新ブラシの作成
                m_isNewArea1Draw = true;
            }
        }

        /// <summary>
        /// 左上に表示するテキスト
        /// </summary>
        public override string strTextTopLeft
        {
            // 保存データを返す
            get { return m_strText1Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_strText1Buf == value)
                {
                    // string == compares contents, so assigning an equal string built elsewhere
                    // does nothing. null and the empty string are different values, so switching
                    // between them counts as a change.
                    return;
                }

                // 文字変更許可
                m_isNewText1Draw = true;

                // 文字保存
                m_strText1Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右上テキストの色
        /// </summary>
        public override Color colTopRight
        {
            // 保存データを返す
            get { return m_col2Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_col2Buf == value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewCol2Draw = true;

                // 表示色の保存
                m_col2Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右上テキストの使用文字
        /// </summary>
        public override Font fontTopRight
        {
            // 保存データを返す
            get { return m_font2Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_font2Buf == (object)value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewDxFont2Draw = true;
                
                // 使用文字
                m_font2Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右上に表示する文字
        /// </summary>
        public override string strTextTopRight
        {
            // 保存データを返す
            get { return m_strText2Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_strText2Buf == value)
                {
                    return;
                }

                // 文字変更許可
                m_isNewText2Draw = true;

                // 文字保存
                m_strText2Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 左下テキストの色
        /// </summary>
        public override Color colBottomLeft
        {
            // 保存データを返す
            get { return m_col3Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_col3Buf == value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewCol3Draw = true;

                // 表示色の保存
                m_col3Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 左下テキストの使用文字
        /// </summary>
        public override Font fontBottomLeft
        {
            // 保存データを返す
            get { return m_font3Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_font3Buf == (object)value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewDxFont3Draw = true;
                
                // 使用文字
                m_font3Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 左下に表示する文字
        /// </summary>
        public override string strTextBottomLeft
        {
            // 保存データを返す
            get { return m_strText3Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_strText3Buf == value)
                {
                    return;
                }

                // 文字変更許可
                m_isNewText3Draw = true;

                // 文字保存
                m_strText3Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右下テキストの色
        /// </summary>
        public override Color colBottomRight
        {
            // 保存データを返す
            get { return m_col4Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_col4Buf == value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewCol4Draw = true;

                // 表示色の保存
                m_col4Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右下テキストの使用文字
        /// </summary>
        public override Font fontBottomRight
        {
            // 保存データを返す
            get { return m_font4Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_font4Buf == (object)value)
                {
                    return;
                }

                // 新ブラシの作成
                m_isNewDxFont4Draw = true;

                // 使用文字
                m_font4Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右下に表示する文字
        /// </summary>
        public override string strTextBottomRight
        {
            // 保存データを返す
            get { return m_strText4Buf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_strText4Buf == value)
                {
                    return;
                }

                // 文字変更許可
                m_isNewText4Draw = true;

                // 文字保存
                m_strText4Buf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 原点の色
        /// </summary>
        public override Color colOri
        {
            // 保存データを返す
            get { return m_colOriBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_colOriBuf == value)
                {
                    // The origin color only changes the DrawText color. It does not clear the
                    // cached caption rectangles, because redraw raises isChanged only for font and
                    // text changes.
                    return;
                }

                // 表示色の保存
                m_colOriBuf = value;

                // 新規表示フラグ true
                m_isNewColOriDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 原点の使用文字
        /// </summary>
        public override Font fontOri
        {
            // 保存データを返す
            get { return m_fontOriBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_fontOriBuf == (object)value)
                {
                    return;
                }

                // 使用文字
                m_fontOriBuf = value;

                // 新規表示フラグ true
                m_isNewDxFontOriDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 原点表示位置。
        /// [0] 左端
        /// [1] 下端
        /// [2] 右端
        /// [3] 上端
        /// </summary>
        public override string[] astrTextOri
        {
            // 保存データを返す
            get { return m_astrTextOriBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_astrTextOriBuf == value)
                {
                    // dxDraw uses an array only when it has at least four entries. Index 0 is the
                    // left caption, 1 the bottom, 2 the right and 3 the top, and a null entry
                    // hides that one side.
                    return;
                }

                // 保存
                m_astrTextOriBuf = value;

                // 新規表示フラグ true
                m_isNewTextOriDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// ユーザー図形の色
        /// </summary>
        public override Color colShape
        {
            // 保存データを返す
            get { return m_colShapeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_colShapeBuf == value)
                {
                    return;
                }

                // 新規表示許可
                m_isNewColShapeDraw = true;

                // 表示色の保存
                m_colShapeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// ユーザー図形の使用文字
        /// </summary>
        public override Font fontShape
        {
            // 保存データを返す
            get { return m_fontShapeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 新規表示許可
                m_isNewDxFontShapeDraw = true;

                // 使用文字
                m_fontShapeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    // This setter has no equality check. Assigning the current font again still
                    // rebuilds the Direct3D font on the next redraw and, through it, every user
                    // shape.
                    redraw();
                }
            }
        }

        /// <summary>
        /// 破線モード true:破線 false:実線
        /// </summary>
        public override bool isDashShape
        {
            // 保存データを返す
            get { return m_isDashShapeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_isDashShapeBuf == value)
                {
                    // Dash mode and width change the vertex geometry, so they raise
                    // m_isNewAdxShapeDraw, and redraw rebuilds every shape in the list.
                    return;
                }

                // 新規設定
                m_isNewAdxShapeDraw = true;

                // 破線モード
                m_isDashShapeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// ユーザー図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        /// </summary>
        public override float fWidthShape
        {
            // 保存データを返す
            get { return m_fWidthShapeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_fWidthShapeBuf == value)
                {
                    return;
                }

                // 新規設定
                m_isNewAdxShapeDraw = true;

                // 図形の太さ
                m_fWidthShapeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// ユーザー図形保存
        /// </summary>
        public override System.Collections.Generic.List<Shape2d> lstShape
        {
            // 保存データを返す
            get { return m_lstShapeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 図形を変更する　新規表示データ true
                m_isNewAdxShapeDraw = true;

                // 保存
                m_lstShapeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    // The list is kept by reference with no equality check. redraw rebuilds all
                    // shapes from it, so editing the list and assigning the same object again does
                    // refresh the display.
                    redraw();
                }
            }
        }

        /// <summary>
        /// フレームの交差線（十字線）色
        /// </summary>
        public override Color colCrossFront
        {
            // 保存データを返す
            get { return m_colCrossFrontBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_colCrossFrontBuf == value)
                {
                    return;
                }

                // 図形色の保存
                m_colCrossFrontBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;
                
                // 再描画
                if (!m_isRedrawManual)
                {
                    // All cross style setters share one flag, so redraw rebuilds the front, plane,
                    // back and corner arrays together. That includes the corner lines when their
                    // style is borrowed from this group.
                    redraw();
                }
            }
        }

        /// <summary>
        /// カット平面の交差線（直線）色
        /// </summary>
        public override Color colCrossPlane
        {
            // 保存データを返す
            get { return m_colCrossPlaneBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_colCrossPlaneBuf == value)
                {
                    return;
                }

                // 図形色の保存
                m_colCrossPlaneBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }
        
        /// <summary>
        /// Z値の交差線（破線）色
        /// </summary>
        public override Color colCrossBack
        {
            // 保存データを返す
            get { return m_colCrossBackBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_colCrossBackBuf == value)
                {
                    return;
                }

                // 図形色の保存
                m_colCrossBackBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// フレーム図形介在線の破線モード true:破線 false:実線
        /// </summary>
        public override bool isDashCrossFront
        {
            // 保存データを返す
            get { return m_isDashCrossFrontBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_isDashCrossFrontBuf == value)
                {
                    return;
                }

                // 破線モード
                m_isDashCrossFrontBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// スライス平面図形の破線モード true:破線 false:実線
        /// </summary>
        public override bool isDashCrossPlane
        {
            // 保存データを返す
            get { return m_isDashCrossPlaneBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_isDashCrossPlaneBuf == value)
                {
                    return;
                }

                // 破線モード
                m_isDashCrossPlaneBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }
        
        /// <summary>
        /// メモリ図形の破線モード true:破線 false:実線
        /// </summary>
        public override bool isDashCrossBack
        {
            // 保存データを返す
            get { return m_isDashCrossBackBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_isDashCrossBackBuf == value)
                {
                    return;
                }

                // 破線モード
                m_isDashCrossBackBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// フレーム図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        /// </summary>
        public override float fWidthCrossFront
        {
            // 保存データを返す
            get { return m_fWidthCrossFrontBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_fWidthCrossFrontBuf == value)
                {
                    return;
                }

                // 図形の太さ
                m_fWidthCrossFrontBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// スライス平面図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        /// </summary>
        public override float fWidthCrossPlane
        {
            // 保存データを返す
            get { return m_fWidthCrossPlaneBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_fWidthCrossPlaneBuf == value)
                {
                    return;
                }

                // 図形の太さ
                m_fWidthCrossPlaneBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }
        
        /// <summary>
        /// メモリ図形図形の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        /// </summary>
        public override float fWidthCrossBack
        {
            // 保存データを返す
            get { return m_fWidthCrossBackBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_fWidthCrossBackBuf == value)
                {
                    return;
                }

                // 図形の太さ
                m_fWidthCrossBackBuf = value;

                // コーナーの交差線座標を変更する　新規表示データ true
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 交差線表示のコーナー変更距離
        /// </summary>
        public override double dDistCornerCross
        {
            // 保存データを返す
            get { return m_dDistCorner; }

            // 保存データを更新し、描画要求
            set
            {
                // コーナーの交差線座標を変更する　新規表示データ true
                m_dDistCorner = value;
                // There is no equality check, so every assignment rebuilds all cross lines. redraw
                // uses only the sign of this value: positive picks the front style for the corner
                // lines, negative the back style, and zero the plane style.
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// フレーム座標(X,Y)
        /// </summary>
        public override Pt2d[] apt2dFrontCross
        {
            // 保存データを返す
            get { return m_apt2dCrossFrontBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 交差線座標を変更する　新規表示データ true
                m_apt2dCrossFrontBuf = value;
                // The array is kept by reference with no equality check. In redraw, N points give
                // N − 1 connected segments, and fewer than two points draw nothing for this group.
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// スライス平面座標(X,Y)
        /// </summary>
        public override Pt2d[] apt2dPlaneCross
        {
            // 保存データを返す
            get { return m_apt2dCrossPlaneBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 交差線座標を変更する　新規表示データ true
                m_apt2dCrossPlaneBuf = value;
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// メモリ座標(X,Y)
        /// </summary>
        public override Pt2d[] apt2dBackCross
        {
            // 保存データを返す
            get { return m_apt2dCrossBackBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 交差線座標を変更する　新規表示データ true
                m_apt2dCrossBackBuf = value;
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// コーナー交差線座標(X,Y)
        /// </summary>
        public override Pt2d[] apt2dCornerCross
        {
            // 保存データを返す
            get { return m_apt2dCrossCornerBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 交差線座標を変更する　新規表示データ true
                m_apt2dCrossCornerBuf = value;
                // Corner points have no style of their own. redraw picks the front, plane or back
                // style for them from the sign of dDistCornerCross.
                m_isNewAdxShCrossDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }
                
        /// <summary>
        /// 交差線表示（ユーザー図形）の色
        /// </summary>
        public override Color colCorrespond
        {
            // 保存データを返す
            get { return m_colCorrespondBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_colCorrespondBuf == value)
                {
                    return;
                }

                // 交差線座標を変更する　新規表示データ true
                m_isNewAdxShCorrespondDraw = true;


                // 色の更新
                m_colCorrespondBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 交差線表示（ユーザー図形）の破線モード true:破線 false:実線
        /// </summary>
        public override bool isDashCorrespond
        {
            // 保存データを返す
            get { return m_isDashCorrespondBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_isDashCorrespondBuf == value)
                {
                    return;
                }

                // 交差線座標を変更する　新規表示データ true
                m_isNewAdxShCorrespondDraw = true;

                // 破線モード
                m_isDashCorrespondBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 交差線表示（ユーザー図形）の太さ(実線は１以下だと１換算,破線は大きいほど低解像度となる)
        /// </summary>
        public override float fWidthCorrespond
        {
            // 保存データを返す
            get { return m_fWidthCorrespondBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ値
                if (m_fWidthCorrespondBuf == value)
                {
                    return;
                }

                // 交差線座標を変更する　新規表示データ true
                m_isNewAdxShCorrespondDraw = true;

                // 図形の太さ
                m_fWidthCorrespondBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 交差線表示（ユーザー図形）の交点
        /// </summary>
        public override Pt2d pt2dCorrespond
        {
            // 保存データを返す
            get { return m_pt2dCorrespondBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 交差線座標を変更する　新規表示データ true
                m_isNewAdxShCorrespondDraw = true;

                // 交差線表示(座標)
                m_pt2dCorrespondBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    // There is no equality check, so each assignment rebuilds the four arms. A
                    // null or empty point removes the cross-hair on the next redraw.
                    redraw();
                }
            }
        }

        /// <summary>
        /// 新規表示するルーペ画像
        /// </summary>
        public override Bitmap bmpLoupe
        {
            // 保存データを返す
            get { return m_bmpLoupeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if ((object)m_bmpLoupeBuf == (object)value)
                {
                    return;
                }

                // 新規ルーペ表示画像を描画(=false:保存済み画像)
                m_isNewTxrLoupeDraw = true;

                // 新規保存
                m_bmpLoupeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// ルーペ表示位置
        /// </summary>
        public override Rectangle rectLoupe
        {
            // 保存データを返す
            get { return m_rectLoupeBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_rectLoupeBuf == value)
                {
                    return;
                }

                // Only the position flag is raised. The loupe texture is kept, and redraw rebuilds
                // only the outline for the new rectangle.
                m_isNewRectLoupeDraw = true;

                // 矩形の保存
                m_rectLoupeBuf = value;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 定規色
        /// </summary>
        public override Color colRuler
        {
            // 保存データを返す
            get { return m_colRulerBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_colRulerBuf == value)
                {
                    return;
                }

                // 定規色
                m_colRulerBuf = value;

                // 定規表示許可
                m_isNewDxShRulerDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// 定規表示 true:表示 false:非表示
        /// </summary>
        public override bool isShowRuler
        {
            // 保存データを返す
            get { return m_isShowRulerBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_isShowRulerBuf == value)
                {
                    return;
                }

                // 定規表示
                m_isShowRulerBuf = value;

                // 定規表示許可
                m_isNewDxShRulerDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    // Hiding the ruler also goes through redraw, which sets m_dxShRulerDraw to
                    // null so dxDraw skips it.
                    redraw();
                }
            }
        }

        /// <summary>
        /// １メートルの横方向の解像度
        /// </summary>
        public override float PixelsPerMeterX
        {
            // 保存データを返す
            get { return m_fDpmXBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_fDpmXBuf == value)
                {
                    // This value scales the horizontal tick offsets in redraw. The ticks sit at
                    // the centre plus the value times −25, −15, −5, 5, 15 and 25.
                    return;
                }

                // 横方向の解像度
                m_fDpmXBuf = value;

                // 定規表示（更新）
                m_isNewDxShRulerDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// １メートルの縦方向の解像度
        /// </summary>
        public override float PixelsPerMeterY
        {
            // 保存データを返す
            get { return m_fDpmYBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_fDpmYBuf == value)
                {
                    return;
                }

                // 縦方向の解像度
                m_fDpmYBuf = value;

                // 定規表示（更新）
                m_isNewDxShRulerDraw = true;

                // 再描画
                if (!m_isRedrawManual)
                {
                    redraw();
                }
            }
        }

        /// <summary>
        /// スクロール色
        /// </summary>
        public override Color colScr
        {
            // 保存データを返す
            get { return m_colScrBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_colScrBuf == value)
                {
                    return;
                }

                // スクロール色
                m_colScrBuf = value;

                // スクロール表示許可
                m_isNewXScrDraw = true;
                // The color is used by both scroll marks, so both flags are raised. Like the other
                // scroll setters, this one does not call redraw.
                m_isNewYSCrDraw = true;

                // 次の再描画で反映
            }
        }
        
        /// <summary>
        /// スクロール（横方向）画像表示 左上の水平座標
        /// </summary>
        public override int iXScrCur
        {
            // 保存データを返す
            get { return m_iXScrCurBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_iXScrCurBuf == value)
                {
                    // The position takes effect only when redraw next runs. The bar is not limited
                    // to the total, so a position at or past iXScrAll places it at or past the
                    // right edge.
                    return;
                }

                // 左上の水平座標
                m_iXScrCurBuf = value;

                // スクロール表示許可
                m_isNewXScrDraw = true;

                // 次の再描画で反映
            }
        }
        
        /// <summary>
        /// スクロール（横方向）画像表示 画像の水平座標の最大サイズ
        /// </summary>
        public override int iXScrAll
        {
            // 保存データを返す
            get { return m_iXScrAllBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_iXScrAllBuf == value)
                {
                    // A total of 1 or less hides both horizontal scroll marks in redraw.
                    return;
                }

                // 画像の水平座標の最大サイズ
                m_iXScrAllBuf = value;

                // スクロール表示許可
                m_isNewXScrDraw = true;

                // 次の再描画で反映
            }
        }

        /// <summary>
        /// スクロール（縦方向）画像表示 左上の垂直座標
        /// </summary>
        public override int iYScrCur
        {
            // 保存データを返す
            get { return m_iYScrCurBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_iYScrCurBuf == value)
                {
                    return;
                }

                // 左上の垂直座標
                m_iYScrCurBuf = value;

                // スクロール表示許可
                m_isNewYSCrDraw = true;

                // 次の再描画で反映
            }
        }

        /// <summary>
        /// スクロール（縦方向）画像表示 画像の垂直座標の最大サイズ
        /// </summary>
        public override int iYScrAll
        {
            // 保存データを返す
            get { return m_iYScrAllBuf; }

            // 保存データを更新し、描画要求
            set
            {
                // 前回と同じ
                if (m_iYScrAllBuf == value)
                {
                    return;
                }

                // 画像の垂直座標の最大サイズ
                m_iYScrAllBuf = value;

                // スクロール表示許可
                m_isNewYSCrDraw = true;

                // 次の再描画で反映
            }
        }
    #endregion

    #region 公開メソッド
        /// <summary>
        /// エラーをクリアする
        /// </summary>
        public override void clearError()
        {
            // エラーをクリアする
            m_strError = null;
        }

        /// <summary>
        /// イメージを描くデバイスを準備する
        /// </summary>
        /// <param name="frmViewArg">親フォーム</param>
        /// <param name="ctrlViewArg">表示コントロール</param>
        /// <returns>true:失敗 false:成功 (初期化済みの場合も true)</returns>
        public override bool initialize(Form frmViewArg, Control ctrlViewArg)
        {
            // 初期化済みなら、戻る
            if (m_state != state.unloaded)
            {
                // Any state other than unloaded returns true, including loaded, drawing and
                // disposing. A second initialize therefore keeps the existing device; Dispose has
                // to run first for a rebuild.
                return true;
            }

            // 状態変更
            m_state = state.initializing;

            // 必要データセット
            if (frmViewArg == null)
            {
                // On a missing argument the state goes back to unloaded, so a later call can try
                // again.
                m_state = state.unloaded;
                return true;
            }

            if (ctrlViewArg == null)
            {
                m_state = state.unloaded;
                return true;
            }

            // The form and control are kept because redraw passes them back to initialize after a
            // device loss. The next statement sets m_rectAll from the control's outer Size minus
            // 6, so a 640×480 control gives a 634×474 area. Only initialize sets it.
            m_frmView = frmViewArg;
            m_ctrlView = ctrlViewArg;

            // 描画可能な可変更領域
            m_rectAll = new Rectangle(new Point(0, 0),
                new Size(ctrlViewArg.Size.Width - 4 - 2, ctrlViewArg.Size.Height - 4 - 2));

            // パラメメータを設定します（Windowの表示）
            PresentParameters dxPPara = new PresentParameters();

            try
            {
                // Discard lets the back buffer contents be dropped after Present. dxDraw clears
                // and draws everything each frame, so nothing depends on the previous contents.
                dxPPara.Windowed = true;                                 // ウインドウ表示
                dxPPara.SwapEffect = SwapEffect.Discard;                 // Discardでメモリを有効活用。
                // Presentation goes to the control's window, while the Device constructor below
                // takes the form's handle as its window.
                dxPPara.DeviceWindow = m_ctrlView;
            }
            catch
            {
                m_state = state.unloaded;
                return true;
            }

            // 初期化成功で抜ける
            bool isBreak = false;

            // 成功するまでループ
            while (isBreak == false)
            {
                //既存があれば消す
                if (m_dxDev != null)
                {
                    // Any existing device is released before each attempt. Every path through the
                    // loop body either sets isBreak or returns, so the body runs once.
                    m_dxDev.Dispose();
                }

                // 初期化を試します
                try
                {
                    //グラフィックハードウェアを管理するデバイスを作成(HW Vertex)
                    m_dxDev = new Device(
                        0,                                              // デフォルトのアダプタ
                        DeviceType.Hardware,                            // 描画・陰影処理はHW
                        m_frmView.Handle,                               // 描画ウィンドウ
                        CreateFlags.HardwareVertexProcessing,           // 頂点処理はHW
                        dxPPara);                                       // 設定されたパラメータで

                    // Creation falls back in three steps: hardware with hardware vertex
                    // processing, then hardware with software vertex processing, then the
                    // reference device with software vertex processing. The first that succeeds is
                    // kept.
                    isBreak = true;
                }
                catch
                {
                    // 初期化を試します
                    try
                    {
                        //グラフィックハードウェアを管理するデバイスを作成(Local Vertex)
                        m_dxDev = new Device(
                            0,                                              // デフォルトのアダプタ
                            DeviceType.Hardware,                            // 描画・陰影処理はHW
                            m_frmView.Handle,                               // 描画ウィンドウ
                            CreateFlags.SoftwareVertexProcessing,           // 頂点処理はLocal
                            dxPPara);                                       // 設定されたパラメータで

                        isBreak = true;
                    }
                    catch
                    {
                        // 初期化を試します
                        try
                        {
                            // グラフィックハードウェアを管理するデバイスを作成(Local Vertex)
                            m_dxDev = new Device(
                                0,                                             // デフォルトのアダプタ
                                DeviceType.Reference,                          // Software描画・陰影処理
                                m_frmView.Handle,                              // 描画ウィンドウ
                                CreateFlags.SoftwareVertexProcessing,          // 頂点処理はLocal
                                dxPPara);                                      // 設定されたパラメータで

                            isBreak = true;
                        }
                        catch
                        {
                            // All three attempts failed, so the state returns to unloaded and true
                            // reports the failure.
                            m_state = state.unloaded;

                            // 失敗
                            return true;
                        }
                    }
                }
            }

            // デバイスロスト時に破棄する
            m_dxDev.DeviceLost += new EventHandler(Dispose);

            // 透過色をある割合にして描く
            m_dxDev.RenderState.AlphaBlendEnable = true;
            // With SourceAlpha and InvSourceAlpha each pixel becomes source × a + destination × (1
            // − a). For the fusion sprite with alpha 127, a is about 0.5, so the result is close
            // to an even mix of the fusion image and the image under it.
            m_dxDev.RenderState.SourceBlend = Blend.SourceAlpha;
            m_dxDev.RenderState.DestinationBlend = Blend.InvSourceAlpha;

            // 画像の表示用
            if (m_dxSprite != null)
            {
                // A sprite left from an earlier device is released before a new one is made for
                // the current device.
                m_dxSprite.Dispose();
            }

            m_dxSprite = new Sprite(m_dxDev);                // 描画用スプライト

            // 描ける
            m_state = state.loaded;

            // デスクトップが有効になっている
            m_isOkDwmFlush = true;

            // 成功
            return false;
        }

        /// <summary>
        /// オブジェクトの削除
        /// </summary>
        public override void Dispose()
        {
            // 現在状態
            m_state = state.disposing;

            // 各ローカル領域の開放
            try
            {
                // フォント開放
                if (m_dxFont1Draw != null)
                {
                    // Fonts go first, then textures, then the sprite, and the device last, because
                    // every one of them was created on that device.
                    m_dxFont1Draw.Dispose();
                }

                // Setting the field to null matters. redraw's `null == m_dxFont1Draw` test
                // rebuilds a font whose field is null even when its flag is clear.
                m_dxFont1Draw = null;

                if (m_dxFont2Draw != null)
                {
                    m_dxFont2Draw.Dispose();
                }

                m_dxFont2Draw = null;

                if (m_dxFont3Draw != null)
                {
                    m_dxFont3Draw.Dispose();
                }

                m_dxFont3Draw = null;

                if (m_dxFont4Draw != null)
                {
                    m_dxFont4Draw.Dispose();
                }

                m_dxFont4Draw = null;

                if (m_dxFontOriDraw != null)
                {
                    m_dxFontOriDraw.Dispose();
                }

                m_dxFontOriDraw = null;

                if (m_dxFontShapeDraw != null)
                {
                    m_dxFontShapeDraw.Dispose();
                }

                // テクスチャ開放
                if (m_dxTxrImgDraw != null)
                {
                    m_dxTxrImgDraw.Dispose();
                }

                m_dxTxrImgDraw = null;

                if (m_dxTxrFusionDraw != null)
                {
                    m_dxTxrFusionDraw.Dispose();
                }

                m_dxTxrFusionDraw = null;

                if (m_dxTxrLoupeDraw != null)
                {
                    m_dxTxrLoupeDraw.Dispose();
                }

                m_dxTxrLoupeDraw = null;

                // スプライト開放
                if (m_dxSprite != null)
                {
                    m_dxSprite.Dispose();
                }

                m_dxSprite = null;

                // デバイスの開放
                if (m_dxDev != null)
                {
                    // The device is released after every object created on it.
                    m_dxDev.Dispose();
                }

                m_dxDev = null;
            }
            catch
            {
            }

            // 各クラス変数領域の開放
            m_isNewTxrImgDraw = true;
            // Raising the flags means the next redraw after initialize rebuilds textures, fonts
            // and shapes from the stored Buf values. Property values therefore carry over a device
            // reset.
            m_isNewRectImgDraw = true;
            m_isNewBmpFusionDraw = true;
            m_isNewCachedDraw = true;
            m_isNewCol1Draw = true;
            m_isNewDxFont1Draw = true;
            m_isNewText1Draw = true;
            m_isNewCol2Draw = true;
            m_isNewDxFont2Draw = true;
            m_isNewText2Draw = true;
            m_isNewCol3Draw = true;
            m_isNewDxFont3Draw = true;
            m_isNewText3Draw = true;
            m_isNewCol4Draw = true;
            m_isNewDxFont4Draw = true;
            m_isNewText4Draw = true;
            m_isNewColOriDraw = true;
            m_isNewDxFontOriDraw = true;
            m_isNewTextOriDraw = true;
            m_isNewColShapeDraw = true;
            m_isNewDxFontShapeDraw = true;
            m_isNewAdxShapeDraw = true;
            m_isNewAdxShCrossDraw = true;
            m_isNewAdxShCorrespondDraw = true;
            m_isNewTxrLoupeDraw = true;
            m_isNewRectLoupeDraw = true;
            m_isNewDxShRulerDraw = true;
            // Raising the scroll flags here means scroll marks are rebuilt after a reset, even
            // though the constructor left these flags off.
            m_isNewXScrDraw = true;
            m_isNewYSCrDraw = true;

            // 状態変更
            m_state = state.unloaded;
        }

        /// <summary>
        /// DxDevのDeviceLostに割り付く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dispose(object sender, EventArgs e)
        {
            // イベントを削除
            try
            {
                // A new delegate of the same method on this instance compares equal, so this
                // removes the handler that was added in initialize.
                m_dxDev.DeviceLost -= new EventHandler(Dispose);
            }
            catch
            {
 
            }

            // 各ローカル領域の開放
            Dispose();
        }

        /// <summary>
        /// System.Drawing.FontからMicrosoft.DirectX.Direct3D.Fontクラスを作成
        /// </summary>
        /// <param name="fontArg">System.Drawing.Font</param>
        /// <returns>Microsoft.DirectX.Direct3D.Font</returns>
        private Microsoft.DirectX.Direct3D.Font getDxFontFromFont(Font fontArg)
        {
            // デフォルトの適用
            if (fontArg == null)
            {
                // A null font falls back to a fresh clone of the default, so a null slot still
                // gets a Direct3D font.
                fontArg = (Font)M_FONT_DEF.Clone();
            }

            // フォント定義を作る
            FontDescription fd = new FontDescription();
            // Font.Height is the font's line spacing in pixels, not its em size, and it becomes
            // the Direct3D font height.
            fd.Height = fontArg.Height;
            fd.FaceName = fontArg.Name;
            fd.IsItalic = fontArg.Italic;

            // 太字基準
            if(fontArg.Bold)
            {
                // Only the bold setting carries over: bold maps to Bold and anything else to
                // Medium. Underline and strikeout are not passed on.
                fd.Weight = FontWeight.Bold;
            }
            else
            {
                fd.Weight = FontWeight.Medium;
            }

            // 表示域を作る
            try
            {
                // On a DirectXException the message and stack trace go into m_strError and null is
                // returned. dxDraw then shows that message in the top-left slot in place of the
                // top-left text.
                return new Microsoft.DirectX.Direct3D.Font(m_dxDev, fd);
            }
            catch (DirectXException e)
            {
                m_strError = "failed at new Microsoft.DirectX.Direct3D.Font(m_dxDev, fd);\n" +
                    "error message: " + e.Message + "\n" + e.StackTrace;
            }

            // エラー
            return null;
        }

        /// <summary>
        /// Bitmapを、Textureにする
        /// </summary>
        /// <param name="bmpArg">bitmap</param>
        /// <returns></returns>
        private Texture getTxrFromBmp(Bitmap bmpArg)
        {
            // 画像なければ、ヌル
            if (bmpArg == null)
            {
                // A null bitmap gives a null texture, and dxDraw skips any layer whose texture is
                // null.
                return null;
            }

            // Bitmap読み込み用のバッファStreamを作る
            Stream strm = new MemoryStream();
            // The bitmap is encoded to BMP in memory so TextureLoader can read it. The texture is
            // made at the loader's default size and format.
            bmpArg.Save(strm, System.Drawing.Imaging.ImageFormat.Bmp);
            // Save leaves the position at the end of the written data, so the stream is rewound
            // before the loader reads it.
            strm.Seek(0, SeekOrigin.Begin);
            
            try
            {
                // The full encoded length is passed as the number of bytes to read.
                return TextureLoader.FromStream(m_dxDev, strm, (int)strm.Length);
            }
            catch (DirectXException e)
            {
                m_strError = "failed at TextureLoader.FromStream(this.device, strm, " +
                    (int)strm.Length + ")\n" +
                    "error message: " + e.Message + "\n" + e.StackTrace;
            }

            // エラー
            return null;
        }

        /// <summary>
        /// 図形を描くためのPointのリストを作る
        /// </summary>
        /// <param name="shArg">図形</param>
        /// <param name="colArg">色</param>
        /// <param name="isDashArg">破線か?</param>
        /// <param name="fWidthArg">線の太さ</param>
        /// <returns></returns>
        private DxShape getDxShapeOfShape(Shape2d shArg, Color colArg, bool isDashArg, float fWidthArg)
        {
            // This stays null when the shape's kind is not handled or its cast fails. Callers
            // store that null, and dxDraw skips null entries in the user shape list.
            DxShape dxshRtn = null;

            // 整数色
            int iCol = colArg.ToArgb();

            // 図形毎の処理
            CustomVertex.TransformedColored[] atc;
            // Every shape is built in screen pixels as pre-transformed vertices, so the caller has
            // to pass coordinates that are already in control space.
            switch (shArg.kind)
            {
                // A point becomes an X of two 8-pixel diagonal lines through it. For a point at
                // (100, 50) the lines run (96, 46)–(104, 54) and (96, 54)–(104, 46).
                case Shape2d.Kind.Point:

                    // 座標の読み取り
                    Point2d pt2d = shArg as Point2d;

                    // キャストできないなら不成立
                    if (pt2d == null)
                    {
                        break;
                    }

                    // 座標の周辺を小さな枠で囲む
                    atc = new CustomVertex.TransformedColored[4];
                    atc[0] = new CustomVertex.TransformedColored(
                        pt2d.ptfStart.X - 4, pt2d.ptfStart.Y - 4, 0, 1.0f, iCol);
                    atc[1] = new CustomVertex.TransformedColored(
                        pt2d.ptfStart.X + 4, pt2d.ptfStart.Y + 4, 0, 1.0f, iCol);
                    atc[2] = new CustomVertex.TransformedColored(
                        pt2d.ptfStart.X - 4, pt2d.ptfStart.Y + 4, 0, 1.0f, iCol);
                    atc[3] = new CustomVertex.TransformedColored(
                        pt2d.ptfStart.X + 4, pt2d.ptfStart.Y - 4, 0, 1.0f, iCol);
                    // The start point is passed as the last argument. For user shapes, dxDraw
                    // reads AnchorPoint to place the shape's number.
                    dxshRtn = new DxShape(PrimitiveType.LineList, 2, atc, pt2d.pt2dStart.pt);
                    break;

                
                // A line takes one of four forms, chosen by width (thin at 1.5 or less, thick
                // above) and by dash mode.
                case Shape2d.Kind.Line:

                    // 座標の読み取り
                    Line2d ln2d = shArg as Line2d;

                    // キャストできないなら不成立
                    if (ln2d == null)
                    {
                        break;
                    }

                    // 細線モード
                    if (fWidthArg <= 1.5f)
                    {
                        // 破線モード
                        if (isDashArg)
                        {
                            //--- 奇数は、実線、偶数は空白とする
                            int iDiv = (int)(ln2d.dDist / (5 * fWidthArg));
                            // iDiv is made odd so the vertex count iDiv + 1 is even and pairs up
                            // exactly for the LineList. For example, a 50-pixel line at width 1
                            // gives 50 / 5 = 10, made 11. Its 12 vertices form 6 dashes, (0,1),
                            // (2,3) … (10,11), with equal gaps between them.
                            if (iDiv % 2 == 0)
                            {
                                ++iDiv;
                            }

                            double dDx = ln2d.pt2dEnd.dX - ln2d.pt2dStart.dX;
                            double dDy = ln2d.pt2dEnd.dY - ln2d.pt2dStart.dY;

                            //各領域の算出
                            atc = new CustomVertex.TransformedColored[iDiv + 1];
                            // Vertices 0 to iDiv − 1 are spaced evenly along the line at fractions
                            // i / iDiv. The last slot is filled separately with the exact end
                            // point.
                            for (int i = 0; i < iDiv; i++)
                            {
                                float fX = (float)(ln2d.pt2dStart.dX + dDx * i / iDiv);
                                float fY = (float)(ln2d.pt2dStart.dY + dDy * i / iDiv);

                                atc[i] = new CustomVertex.TransformedColored(fX, fY, 0, 1.0f, iCol);
                            }

                            // 最後の座標は、末尾とする
                            atc[iDiv] = new CustomVertex.TransformedColored(
                                ln2d.ptfEnd.X, ln2d.ptfEnd.Y, 0, 1.0f, iCol);

                            // (iDiv + 1) / 2 divides exactly because iDiv is odd.
                            dxshRtn = new DxShape(PrimitiveType.LineList, (iDiv + 1) / 2, atc, ln2d.pt2dStart.pt);
                        }
                        // ふつう
                        else
                        {
                            // A solid thin line is a single LineList segment from start to end.
                            atc = new CustomVertex.TransformedColored[2];

                            atc[0] = new CustomVertex.TransformedColored(
                                ln2d.ptfStart.X, ln2d.ptfStart.Y, 0, 1.0f, iCol);

                            atc[1] = new CustomVertex.TransformedColored(
                                ln2d.ptfEnd.X, ln2d.ptfEnd.Y, 0, 1.0f, iCol);

                            dxshRtn = new DxShape(PrimitiveType.LineList, 1, atc, ln2d.pt2dStart.pt);
                        }
                    }
                    // 太線モード
                    else
                    {
                        // 座標間の方向ベクトル
                        double dldX = ln2d.pt2dEnd.dX - ln2d.pt2dStart.dX;
                        double dldY = ln2d.pt2dEnd.dY - ln2d.pt2dStart.dY;

                        // 回転（垂直方向）
                        float fldDpmX = (float)(fWidthArg * dldY / (ln2d.dDist * 2));
                        // The offset is the line's direction turned a quarter turn and scaled to
                        // half the width. For a horizontal line from (0, 0) to (10, 0) at width 4,
                        // dx is 10, dy is 0 and the length is 10, so the offset is (0, −2). The
                        // two edges lie 2 pixels on either side of the line.
                        float fldDpmY = (float)(fWidthArg * dldX * -1 / (ln2d.dDist * 2));

                        // 破線モード
                        if (isDashArg)
                        {
                            //--- 奇数は、実線、偶数は空白とする
                            int iDiv = (int)(ln2d.dDist / (5 * fWidthArg));
                            if (iDiv % 2 == 0)
                            {
                                ++iDiv;
                            }

                            // 上下の線の一時的な座標
                            CustomVertex.TransformedColored[] atc1, atc2;

                            // 上下の座標
                            atc1 = new CustomVertex.TransformedColored[iDiv + 1];
                            atc2 = new CustomVertex.TransformedColored[iDiv + 1];
                            // Unlike the thin case, every vertex up to and including i = iDiv is
                            // computed from its fraction. atc1[iDiv] and atc2[iDiv] are therefore
                            // the offset end points.
                            for (int i = 0; i <= iDiv; i++)
                            {
                                //各座標と回転
                                float fSx = (float)(ln2d.pt2dStart.dX + dldX * i / iDiv);
                                float fSy = (float)(ln2d.pt2dStart.dY + dldY * i / iDiv);

                                float fSx1 = fSx + fldDpmX;
                                float fSy1 = fSy + fldDpmY;
                                float fSx2 = fSx - fldDpmX;
                                float fSy2 = fSy - fldDpmY;

                                // 座標と回転
                                atc1[i] = new CustomVertex.TransformedColored(fSx1, fSy1, 0, 1.0f, iCol);
                                atc2[i] = new CustomVertex.TransformedColored(fSx2, fSy2, 0, 1.0f, iCol);
                            }

                            // 太線数
                            atc = new CustomVertex.TransformedColored[(iDiv + 1) * 3];

                            // 太線情報
                            for (int i = 0; i <= iDiv; i++)
                            {
                                // 偶数のとき
                                if (i % 2 == 0)
                                {
                                    // Triangles pair up. i = 0 gives (top0, top1, bottom0) and i =
                                    // 1 gives (top1, bottom1, bottom0), which together fill
                                    // segment 0–1. i = 2 and 3 fill segment 2–3, and segment 1–2
                                    // stays empty as the gap. Because iDiv is odd, the last odd i
                                    // closes the final dash, so iDiv + 1 triangles make (iDiv + 1)
                                    // / 2 dashes.
                                    atc[i * 3] = atc1[i];
                                    atc[i * 3 + 1] = atc1[i + 1];
                                    atc[i * 3 + 2] = atc2[i];
                                }
                                // 奇数のとき
                                else
                                {
                                    atc[i * 3] = atc1[i];
                                    atc[i * 3 + 1] = atc2[i];
                                    atc[i * 3 + 2] = atc2[i - 1];
                                }
                            }

                            // tri-list座標
                            dxshRtn = new DxShape(PrimitiveType.TriangleList, iDiv + 1, atc, ln2d.pt2dStart.pt);
                        }
                        // 普通
                        else
                        {
                            // 6個の座標を作る
                            atc = new CustomVertex.TransformedColored[6];

                            // 始点の上
                            atc[0] = new CustomVertex.TransformedColored(
                                ln2d.ptfStart.X + fldDpmX, ln2d.ptfStart.Y + fldDpmY, 0, 1.0f, iCol);

                            // 終点の上
                            atc[1] = new CustomVertex.TransformedColored(
                                ln2d.ptfEnd.X + fldDpmX, ln2d.ptfEnd.Y + fldDpmY, 0, 1.0f, iCol);

                            // 始点の下
                            atc[2] = new CustomVertex.TransformedColored(
                                ln2d.ptfStart.X - fldDpmX, ln2d.ptfStart.Y - fldDpmY, 0, 1.0f, iCol);

                            // A solid thick line is two triangles that share the diagonal from
                            // end-top to start-bottom: (start-top, end-top, start-bottom) and
                            // (start-bottom, end-top, end-bottom).
                            atc[3] = atc[2];
                            atc[4] = atc[1];
                            // 終点の下
                            atc[5] = new CustomVertex.TransformedColored(
                                ln2d.ptfEnd.X - fldDpmX, ln2d.ptfEnd.Y - fldDpmY, 0, 1.0f, iCol);

                            // ２つのポリゴンを作る
                            dxshRtn = new DxShape(PrimitiveType.TriangleList, 2, atc,ln2d.pt2dStart.pt);
                        }
                    }
                    break;

                case Shape2d.Kind.Circle:
                    // 座標の読み取り
                    Circle2d circle2d = shArg as Circle2d;

                    // キャストできない時
                    if (circle2d == null)
                    {
                        // A circle whose cast fails returns null at once, the same result the
                        // point and line cases give when they break with null.
                        return dxshRtn;
                    }
                    
                    // 円の各データ
                    double dCx = circle2d.pt2dStart.dX;
                    double dCy = circle2d.pt2dStart.dY;
                    double dR = circle2d.dDist;

                    // 分割数 円周を線の太さの５倍で割り、最低16、偶数とする
                    int iDivC = (int)(dR * 6.28 / (5.0 * fWidthArg));
                    // The segment count is the circumference divided by five widths, at least 16
                    // and made even. Radius 50 at width 1 gives 50 × 6.28 / 5 = 62.8, truncated to
                    // 62 and kept. At width 2 it gives 31, which becomes 32.
                    if (iDivC < 16)
                    {
                        iDivC = 16;
                    }
                    else if (iDivC % 2 != 0)
                    {
                        iDivC++;
                    }

                    // 細線モード
                    if (fWidthArg <= 1.5f)
                    {
                        // 破線モード
                        if (isDashArg)
                        {
                            atc = new CustomVertex.TransformedColored[iDivC];
                            for (int i = 0; i < iDivC; i++)
                            {
                                // In the dashed thin circle, the points are truncated to whole
                                // pixels. Every pair of points makes one dash, so iDivC/2 dashes
                                // fill every other arc.
                                float iX = (int)(dCx + (dR * System.Math.Sin(i * 6.28 / iDivC)));
                                float iY = (int)(dCy + (dR * System.Math.Cos(i * 6.28 / iDivC)));

                                atc[i] = new CustomVertex.TransformedColored(iX, iY, 0, 1.0f, iCol);
                            }
                            dxshRtn = new DxShape(PrimitiveType.LineList, (iDivC/2), atc, circle2d.pt2dStart.pt);
                        }
                        // ふつう
                        else
                        {
                            // A solid thin circle is a LineStrip, in which iDivC + 1 vertices give
                            // iDivC connected segments.
                            atc = new CustomVertex.TransformedColored[iDivC + 1];
                            for (int i = 0; i < iDivC; i++)
                            {
                                // x uses sine and y uses cosine, so i = 0 sits at (cx, cy + r),
                                // directly below the centre in screen coordinates. The points that
                                // follow move toward larger x.
                                float fX = (float)(dCx + (dR * System.Math.Sin(i * 6.28 / iDivC)));
                                float fY = (float)(dCy + (dR * System.Math.Cos(i * 6.28 / iDivC)));

                                atc[i] = new CustomVertex.TransformedColored(fX, fY, 0, 1.0f, iCol);
                            }
                            // The first point is repeated at the end so the LineStrip closes the
                            // circle.
                            atc[iDivC] = atc[0];
                            dxshRtn = new DxShape(PrimitiveType.LineStrip, iDivC, atc, circle2d.pt2dStart.pt);
                        }
                    }
                    // 太線モード
                    else
                    {
                        // 座標 内周と外周
                        double dRIn = dR - (fWidthArg / 2);
                        // The inner radius stops at zero. A ring wider than twice its radius
                        // therefore becomes a filled disc, with all inner vertices at the centre.
                        if (dRIn < 0)
                        {
                            dRIn = 0;
                        }

                        double dROut = dR + (fWidthArg / 2);

                        // 外周と内周の座標
                        CustomVertex.TransformedColored[] atcOut, atcIn;
                        atcOut = new CustomVertex.TransformedColored[iDivC + 1];
                        atcIn = new CustomVertex.TransformedColored[iDivC + 1];

                        float fXOut, fYOut, fXIn, fYIn;
                        double dRSinTh, dRCosTh;
                        for (int i = 0; i < iDivC; i++)
                        {
                            dRSinTh = System.Math.Sin(i * 6.28 / iDivC);
                            dRCosTh = System.Math.Cos(i * 6.28 / iDivC);

                            fXOut = (float)(dCx + (dROut * dRSinTh));
                            fYOut = (float)(dCy + (dROut * dRCosTh));

                            fXIn = (float)(dCx + (dRIn * dRSinTh));
                            fYIn = (float)(dCy + (dRIn * dRCosTh));

                            atcOut[i] = new CustomVertex.TransformedColored(fXOut, fYOut, 0, 1.0f, iCol);
                            atcIn[i] = new CustomVertex.TransformedColored(fXIn, fYIn, 0, 1.0f, iCol);
                        }
                        // The closing copies at index iDivC let the triangle loops read i + 1 for
                        // the last segment without wrapping the index.
                        atcOut[iDivC] = atcOut[0];
                        atcIn[iDivC] = atcIn[0];

                        // 破線モード
                        if (isDashArg)
                        {
                            // The dashed thick ring gives one triangle per segment, alternating
                            // between the outer and inner edges. The first and last points are
                            // repeated, so the index i+1 is valid.
                            atc = new CustomVertex.TransformedColored[iDivC * 3];
                            for (int i = 0; i < iDivC; i++)
                            {
                                if (i % 2 == 0)
                                {
                                    // For iDivC = 16 this gives 16 triangles that fill segments
                                    // 0–1, 2–3 … 14–15, which makes eight dashes with empty
                                    // segments between them.
                                    atc[i * 3] = atcOut[i];
                                    atc[i * 3 + 1] = atcIn[i];
                                    atc[i * 3 + 2] = atcIn[i + 1];
                                }
                                // 奇数のとき
                                else
                                {
                                    atc[i * 3] = atcOut[i];
                                    atc[i * 3 + 1] = atcOut[i - 1];
                                    atc[i * 3 + 2] = atcIn[i];
                                }
                            }
                            dxshRtn = new DxShape(PrimitiveType.TriangleList, iDivC, atc, circle2d.pt2dStart.pt);
                        }
                        // ふつう
                        else
                        {
                            // The solid thick ring gives two triangles per segment, which together
                            // make one quad between the outer and inner edges.
                            atc = new CustomVertex.TransformedColored[iDivC * 6];
                            for (int i = 0; i < iDivC; i++)
                            {
                                atc[i * 6] = atcOut[i];
                                atc[i * 6 + 1] = atcIn[i];
                                atc[i * 6 + 2] = atcIn[i + 1];
                                atc[i * 6 + 3] = atcOut[i + 1];
                                atc[i * 6 + 4] = atcOut[i];
                                atc[i * 6 + 5] = atcIn[i + 1];
                            }
                            // For example, 32 segments give 192 vertices and 64 triangles.
                            dxshRtn = new DxShape(PrimitiveType.TriangleList, iDivC * 2, atc, circle2d.pt2dStart.pt);
                        }
                    }
                    break;

                default:
                    // Any other kind returns null, and redraw stores that null in the user shape
                    // list.
                    return dxshRtn; 
            }

            return dxshRtn;
        }
    #endregion  // 公開メソッド

    #region 非公開メソッド

    #region メインDxDraw
        /// <summary>
        /// 描画を実行する
        /// </summary>
        public override void redraw()
        {
            // 初期化出来ないなら、戻る(使用中も含む)
            if (m_state != state.loaded)
            {
                // Any state except loaded returns here, including drawing. A setter that calls
                // redraw while a frame is being drawn therefore does nothing rather than starting
                // a second frame.
                return;
            }

            // デバイスが使えない場合は作り直す
            if (m_dxDev == null || !m_dxDev.CheckCooperativeLevel())
            {
                // CheckCooperativeLevel returns false when the device cannot render, for example
                // after it is lost. Dispose then sets the state to unloaded, which initialize
                // requires, and raises every flag, so the steps below recreate each texture, font
                // and shape.
                Dispose();          // dxDevの破棄

                // 初期化(Deviceロストなど)
                initialize(m_frmView, m_ctrlView);
            }

            // 現在状態を 描画中（終了時はReadyに戻す）
            m_state = state.drawing;

            bool isChanged = false;

            // 度重なる、例外発生防止
            try
            {
                // 補間方
                if (m_isNewIp)
                {
                    // 新規描画OFF
                    m_isNewIp = false;

                    // 対応がわかるやつは対応し、そうでないやつはその他
                    switch (m_ipBuf)
                    {
                        // Bicubic modes map to PyramidalQuad, bilinear modes to Linear, and every
                        // other mode, NearestNeighbor included, to Point. Only the magnification
                        // filter of stage 0 is set, so the choice affects textures drawn larger
                        // than their own size.
                        case System.Drawing.Drawing2D.InterpolationMode.Bicubic:
                        case System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic:
                            m_txrFilter = TextureFilter.PyramidalQuad;
                            break;
                        case System.Drawing.Drawing2D.InterpolationMode.Bilinear:
                        case System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear:
                            m_txrFilter = TextureFilter.Linear;
                            break;
                        default:
                            m_txrFilter = TextureFilter.Point;
                            break;
                    }

                    // テクスチャーの拡大時の補間の指定
                    m_dxDev.SetSamplerState(0, SamplerStageStates.MagFilter, (int)m_txrFilter);
                }

                // 画像
                if (m_isNewTxrImgDraw)
                {
                    // 新規描画OFF
                    m_isNewTxrImgDraw = false;

                    // 破棄
                    if (null != m_dxTxrImgDraw)
                    {
                        // The old texture is released before the new one is made. If the bitmap is
                        // null or loading fails, the field ends as null and the image layer is
                        // skipped until bmpImg is assigned again.
                        m_dxTxrImgDraw.Dispose();
                    }

                    // 画像作成
                    m_dxTxrImgDraw = getTxrFromBmp(m_bmpImgBuf);
                }

                // 画像の表示位置
                if (m_isNewRectImgDraw)
                {
                    m_isNewRectImgDraw = false;
                    // dxDraw reads only this Draw copy, so a new rectangle reaches the screen when
                    // a redraw copies it here.
                    m_rectfImgDraw = m_rectfImgBuf;
                }

                // 重合せ画像
                if (m_isNewBmpFusionDraw)
                {
                    // フラグオフ
                    m_isNewBmpFusionDraw = false;

                    // 破棄
                    if (null != m_dxTxrFusionDraw)
                    {
                        m_dxTxrFusionDraw.Dispose();
                    }

                    // 画像作成
                    m_dxTxrFusionDraw = getTxrFromBmp(m_bmpFusionBuf);
                }

                // 重合せ画像の表示位置
                if (m_isNewRectFusionDraw)
                {
                    m_isNewRectFusionDraw = false;
                    m_rectfFusionDraw = m_rectfFusionBuf;
                }

                if (m_isNewIAlphaFusionDraw)
                {
                    m_isNewIAlphaFusionDraw = false;
                    // The alpha in the range 0.0–1.0 is scaled to 0–255 and truncated. For
                    // example, the default 0.5 gives 127. Values outside 0–1 are not clamped
                    // before Color.FromArgb uses them.
                    m_iAlfaFusionDraw = (int)(255.0f * m_fAlfaFusionBuf);
                }

                // 下部領域のキャッシュ
                if (m_isNewCachedDraw)
                {
                    // 新規描画 Off
                    m_isNewCachedDraw = false;

                    // キャッシュ表示を描く
                    if (m_isCachedBuf)
                    {
                        // 座標
                        Size size = m_ctrlView.ClientSize;
                        // The marker is a right triangle with its right angle at the bottom-left
                        // client corner. With a client height of 480 its corners are (0, 472), (8,
                        // 480) and (0, 480).
                        int iHeight = size.Height;
                        int ix0 = 0;
                        int iy0 = iHeight - 8;

                        int ix1 = 8;
                        int iy1 = iHeight;

                        int ix2 = ix0;
                        int iy2 = iy1;

                        // 整数色
                        int iCol = m_colCachedBuf.ToArgb();

                        // 三角形の座標の作成
                        CustomVertex.TransformedColored[] atc;
                        atc = new CustomVertex.TransformedColored[3];
                        atc[0] = new CustomVertex.TransformedColored(ix0, iy0, 0, 1.0f, iCol);
                        atc[1] = new CustomVertex.TransformedColored(ix1, iy1, 0, 1.0f, iCol);
                        atc[2] = new CustomVertex.TransformedColored(ix2, iy2, 0, 1.0f, iCol);

                        // 描画用図形を作る
                        m_dxShCachedDraw = new DxShape(PrimitiveType.TriangleList, 1, atc);
                    }
                    // キャッシュ表示を消去する
                    else
                    {
                        m_dxShCachedDraw = null;
                    }
                }

                // 定規
                if (m_isNewDxShRulerDraw)
                {
                    //--- データ ---
                    // 新規描画 Off
                    m_isNewDxShRulerDraw = false;

                    // 定規を使用する場合
                    if (m_isShowRulerBuf)
                    {
                        // 目盛り描画
                        //   x軸用          x=中央+[-25,-15,-5,5,15,25] * ppmX, y=H-10～H
                        //   y軸用          x=W-10～W, y=中央+[-25,-15,-5,5,15,25] * ppmY
                        CustomVertex.TransformedColored[] atc;
                        // Twelve ticks need 24 vertices: indices 0–11 are for the bottom edge and
                        // 12–23 for the right edge.
                        atc = new CustomVertex.TransformedColored[24];
                        float fX1, fX2, fY1, fY2;

                        // X方向 y=H-10～H
                        fY2 = m_ctrlView.ClientSize.Height;
                        fY1 = fY2 - 10;
                        fX2 = m_ctrlView.ClientSize.Width / 2f;
                        for (int i = 0; i < 6; i++)
                        {
                            // For example, a client width of 640 and PixelsPerMeterX of 2 put the
                            // six ticks at x = 270, 290, 310, 330, 350 and 370, each running from
                            // y = H − 10 to H.
                            fX1 = fX2 + m_fDpmXBuf * (-25 + 10 * i);
                            atc[i * 2] = new CustomVertex.TransformedColored(fX1, fY1, 0, 1.0f, m_colRulerBuf.ToArgb());
                            atc[i * 2 + 1] = new CustomVertex.TransformedColored(fX1, fY2, 0, 1.0f, m_colRulerBuf.ToArgb());
                        }

                        // Y方向 x=W-10～W
                        fX2 = m_ctrlView.ClientSize.Width;
                        fX1 = fX2 - 10;
                        fY2 = m_ctrlView.ClientSize.Height / 2f;
                        for (int i = 0; i < 6; i++)
                        {
                            // The vertical ticks repeat this on the right edge, from x = W − 10 to
                            // W, centred on half the client height and spaced 10 × PixelsPerMeterY
                            // apart.
                            fY1 = fY2 + m_fDpmYBuf * (-25 + 10 * i);
                            atc[i * 2 + 12] = new CustomVertex.TransformedColored(fX1, fY1, 0, 1.0f, m_colRulerBuf.ToArgb());
                            atc[i * 2 + 13] = new CustomVertex.TransformedColored(fX2, fY1, 0, 1.0f, m_colRulerBuf.ToArgb());
                        }

                        // 目盛り展開用図形を作る
                        m_dxShRulerDraw = new DxShape(PrimitiveType.LineList, 12, atc);
                    }
                    // 定規の消去
                    else
                    {
                        m_dxShRulerDraw = null;
                    }
                }
                
                // isChanged is reset before each caption group and collects that group's changes.
                // When it is set, the cached text rectangles are cleared, so dxDraw measures them
                // again.
                isChanged = false;
                // 原点の文字色
                if (m_isNewColOriDraw)
                {
                    m_isNewColOriDraw = false;
                    m_colOriDraw = m_colOriBuf;
                }

                // 原点の文字フォント
                if (m_isNewDxFontOriDraw || null == m_dxFontOriDraw)
                {
                    // フラグクリア
                    m_isNewDxFontOriDraw = false;

                    // フォント破棄
                    if (null != m_dxFontOriDraw)
                    {
                        m_dxFontOriDraw.Dispose();
                    }

                    // 空の場合
                    if (m_fontOriBuf == null)
                    {
                        // A null Buf font is replaced in place with a default clone, so the
                        // fontOri getter returns that default afterward.
                        m_fontOriBuf = (Font)M_FONT_DEF.Clone();
                    }

                    // This rebuild also runs whenever the field is null, for example after Dispose
                    // or after a failed creation. It marks the captions for measuring again
                    // because a new font changes their size.
                    m_dxFontOriDraw = getDxFontFromFont(m_fontOriBuf);
                    isChanged = true;
                }

                // 原点の文字
                if (m_isNewTextOriDraw)
                {
                    // フラグクリア
                    m_isNewTextOriDraw = false;

                    // データ
                    if (m_astrTextOriBuf == null)
                    {
                        // A null array clears the captions. isChanged stays false here because
                        // there is nothing to measure.
                        m_astrTextOriDraw = null;
                    }
                    else
                    {
                        // The text array is copied element by element, so later changes to the
                        // caller's array do not show until astrTextOri is assigned again. Because
                        // the setter compares references, changing that same array and assigning
                        // it again does nothing.
                        m_astrTextOriDraw = new string[m_astrTextOriBuf.Length];
                        for (int i = 0; i < m_astrTextOriBuf.Length; i++)
                        {
                            m_astrTextOriDraw[i] = m_astrTextOriBuf[i];
                        }

                        // 表示領域の再計算
                        isChanged = true;
                    }
                }

                // 表示更新
                if (isChanged)
                {
                    // Clearing all four makes dxDraw measure each caption again on the next frame.
                    m_rectOriLtDraw = Rectangle.Empty;
                    m_rectOriBottomDraw = Rectangle.Empty;
                    m_rectOriRtDraw = Rectangle.Empty;
                    m_rectOriTopDraw = Rectangle.Empty;
                }

                // 左上
                if (m_isNewCol1Draw)
                {
                    m_isNewCol1Draw = false;
                    m_col1Draw = m_col1Buf;
                }

                // 左上文字
                if (m_isNewDxFont1Draw || null == m_dxFont1Draw)
                {
                    // フラグクリア
                    m_isNewDxFont1Draw = false;

                    // フォント破棄
                    if (null != m_dxFont1Draw)
                    {
                        m_dxFont1Draw.Dispose();
                    }

                    // 空の場合
                    if (m_font1Buf == null)
                    {
                        m_font1Buf = (Font)M_FONT_DEF.Clone();
                    }

                    m_dxFont1Draw = getDxFontFromFont(m_font1Buf);
                }

                // 左上領域
                if (m_isNewArea1Draw)
                {
                    // The area depends on m_rectAll, which is set only in initialize. It is
                    // recomputed only after iArea1Wid or isArea1Px changes.
                    m_isNewArea1Draw = false;
                    int iWidth = 0;
                    if (m_isArea1PxBuf)
                    {
                        iWidth = m_iArea1Buf;
                        // In pixel mode the width is capped at the drawable width, so 800
                        // requested on a 634-wide area gives 634.
                        if (m_rectAll.Width < iWidth)
                        {
                            iWidth = m_rectAll.Width;
                        }
                    }
                    else
                    {
                        // The multiplication happens before the division, in integers. For
                        // example, a width of 634 at 50% gives 634 × 50 / 100 = 317.
                        iWidth = m_rectAll.Width * m_iArea1Buf / 100;
                    }

                    // The area always spans the full drawable height; only its width varies.
                    Size size = new Size(iWidth, m_rectAll.Height);
                    // The top-left corner is the client rectangle's location, which for a
                    // control's ClientRectangle is (0, 0).
                    m_rectArea1Draw = new Rectangle(m_ctrlView.ClientRectangle.Location, size);
                }

                // 左上テキスト
                if (m_isNewText1Draw)
                {
                    m_isNewText1Draw = false;
                    m_strText1Draw = m_strText1Buf;
                }

                #region 右上データ

                // 右上
                if (m_isNewCol2Draw)
                {
                    m_isNewCol2Draw = false;
                    m_col2Draw = m_col2Buf;
                }

                // 右上文字
                if (m_isNewDxFont2Draw || null == m_dxFont2Draw)
                {
                    // フラグクリア
                    m_isNewDxFont2Draw = false;

                    // フォント破棄
                    if (null != m_dxFont2Draw)
                    {
                        m_dxFont2Draw.Dispose();
                    }

                    // 空の場合
                    if (m_font2Buf == null)
                    {
                        m_font2Buf = (Font)M_FONT_DEF.Clone();
                    }

                    // The top-right slot has no stored rectangle. dxDraw lays its text out
                    // right-aligned in m_rectAll on every frame, so this group needs no isChanged
                    // step.
                    m_dxFont2Draw = getDxFontFromFont(m_font2Buf);
                }

                // 右上テキスト
                if (m_isNewText2Draw)
                {
                    m_isNewText2Draw = false;
                    m_strText2Draw = m_strText2Buf;
                }
                #endregion

                #region 左下データ

                isChanged = false;

                // 左下
                if (m_isNewCol3Draw)
                {
                    m_isNewCol3Draw = false;
                    m_col3Draw = m_col3Buf;
                }

                // 左下文字
                if (m_isNewDxFont3Draw || null == m_dxFont3Draw)
                {
                    // フラグクリア
                    m_isNewDxFont3Draw = false;

                    // フォント破棄
                    if (null != m_dxFont3Draw)
                    {
                        m_dxFont3Draw.Dispose();
                    }

                    // 空の場合
                    if (m_font3Buf == null)
                    {
                        m_font3Buf = (Font)M_FONT_DEF.Clone();
                    }

                    m_dxFont3Draw = getDxFontFromFont(m_font3Buf);
                    isChanged = true;
                }

                // 左下テキスト
                if (m_isNewText3Draw)
                {
                    m_isNewText3Draw = false;
                    m_strText3Draw = m_strText3Buf;
                    // A new text changes its measured size, so the bottom-left rectangle is
                    // cleared below and measured again.
                    isChanged = true;
                }

                // 表示更新
                if (isChanged)
                {
                    // Empty makes dxDraw measure the bottom-left text again and place it against
                    // the bottom of m_rectAll.
                    m_rectText3Draw = Rectangle.Empty;
                }
                #endregion

                #region 右下データ

                isChanged = false;

                // 右下
                if (m_isNewCol4Draw)
                {
                    m_isNewCol4Draw = false;
                    m_col4Draw = m_col4Buf;
                }

                // 右下文字
                if (m_isNewDxFont4Draw || null == m_dxFont4Draw)
                {
                    // フラグクリア
                    m_isNewDxFont4Draw = false;

                    // フォント破棄
                    if (null != m_dxFont4Draw)
                    {
                        m_dxFont4Draw.Dispose();
                    }

                    // 空の場合
                    if (m_font4Buf == null)
                    {
                        m_font4Buf = (Font)M_FONT_DEF.Clone();
                    }

                    m_dxFont4Draw = getDxFontFromFont(m_font4Buf);
                    isChanged = true;
                }

                // 右下テキスト
                if (m_isNewText4Draw)
                {
                    m_isNewText4Draw = false;
                    m_strText4Draw = m_strText4Buf;
                    isChanged = true;
                }

                // 表示更新
                if (isChanged)
                {
                    m_rectText4Draw = Rectangle.Empty;
                }

                #endregion

                // ユーザー図形（線、四角、丸など）の図形
                if (m_isNewColShapeDraw)
                {
                    //--- データ ---
                    m_isNewColShapeDraw = false;
                    // Shape vertices carry their color, so a color change forces every user shape
                    // to be rebuilt.
                    m_colShapeDraw = m_colShapeBuf;

                    // ユーザー描画
                    m_isNewAdxShapeDraw = true;
                }

                // ユーザー図形（線、四角、丸など）の番号文字のフォント
                if (m_isNewDxFontShapeDraw || null == m_dxFontShapeDraw)
                {
                    // フラグクリア
                    m_isNewDxFontShapeDraw = false;

                    // フォント破棄
                    if (null != m_dxFontShapeDraw)
                    {
                        m_dxFontShapeDraw.Dispose();
                    }

                    // Unlike the other fonts, a null m_fontShapeBuf is not replaced here.
                    // getDxFontFromFont applies the default font itself, but the field stays null.
                    m_dxFontShapeDraw = getDxFontFromFont(m_fontShapeBuf);

                    // ユーザー描画
                    m_isNewAdxShapeDraw = true;
                }

                // ユーザー図形の描画情報
                if (m_isNewAdxShapeDraw)
                {
                    // フラグクリア
                    m_isNewAdxShapeDraw = false;

                    // 削除
                    if (m_lstShapeBuf == null)
                    {
                        // A null list removes all user shapes. An empty list gives an empty draw
                        // list, which draws nothing.
                        m_lstDxShapeDraw = null;
                    }
                    // 更新
                    else
                    {
                        m_lstDxShapeDraw = new System.Collections.Generic.List<DxShape>();

                        // Each shape maps to one entry. A shape whose kind is unknown, or that
                        // fails its type cast, adds null, and dxDraw skips that
                        // null entry.
                        foreach (Shape2d shTmp in m_lstShapeBuf)
                        {
                            m_lstDxShapeDraw.Add(getDxShapeOfShape(
                                shTmp,
                                m_colShapeDraw,
                                m_isDashShapeBuf,
                                m_fWidthShapeBuf));
                        }
                    }
                }

                // 切断線座標
                if (m_isNewAdxShCrossDraw)
                {
                    m_isNewAdxShCrossDraw = false;

                    // 座標なし
                    if (m_apt2dCrossFrontBuf == null || m_apt2dCrossFrontBuf.Length < 2)
                    {
                        // Fewer than two points cannot form a segment, so the front lines are
                        // cleared.
                        m_adxShCrossFrontDraw = null;
                    }
                    // 座標あり
                    else
                    {
                        // For example, four points give three segments, 0–1, 1–2 and 2–3, each
                        // turned into one DxShape in the front style.
                        m_adxShCrossFrontDraw = new DxShape[m_apt2dCrossFrontBuf.Length - 1];
                        for (int i = 0; i < m_apt2dCrossFrontBuf.Length - 1; i++)
                        {
                            Line2d ln2d = new Line2d(m_apt2dCrossFrontBuf[i], m_apt2dCrossFrontBuf[i + 1], null);

                            // 線
                            m_adxShCrossFrontDraw[i] = getDxShapeOfShape(ln2d, m_colCrossFrontBuf, m_isDashCrossFrontBuf, m_fWidthCrossFrontBuf);
                        }
                    }

                    // 座標なし
                    if (m_apt2dCrossPlaneBuf == null || m_apt2dCrossPlaneBuf.Length < 2)
                    {
                        m_adxShCrossPlaneDraw = null;
                    }
                    // 座標あり
                    else
                    {
                        m_adxShCrossPlaneDraw = new DxShape[m_apt2dCrossPlaneBuf.Length - 1];
                        for (int i = 0; i < m_apt2dCrossPlaneBuf.Length - 1; i++)
                        {
                            Line2d ln2d = new Line2d(m_apt2dCrossPlaneBuf[i], m_apt2dCrossPlaneBuf[i + 1], null);

                            // 線
                            m_adxShCrossPlaneDraw[i] = getDxShapeOfShape(ln2d, m_colCrossPlaneBuf, m_isDashCrossPlaneBuf, m_fWidthCrossPlaneBuf);

                        }
                    }

                    // 座標なし
                    if (m_apt2dCrossBackBuf == null || m_apt2dCrossBackBuf.Length < 2)
                    {
                        m_adxShCrossBackDraw = null;
                    }
                    // 座標あり
                    else
                    {
                        // 交点線座標
                        m_adxShCrossBackDraw = new DxShape[m_apt2dCrossBackBuf.Length - 1];
                        for (int i = 0; i < m_apt2dCrossBackBuf.Length - 1; i++)
                        {
                            Line2d ln2d = new Line2d(m_apt2dCrossBackBuf[i], m_apt2dCrossBackBuf[i + 1], null);

                            // 線
                            m_adxShCrossBackDraw[i] = getDxShapeOfShape(ln2d, m_colCrossBackBuf, m_isDashCrossBackBuf, m_fWidthCrossBackBuf);
                        }
                    }

                    // 座標なし
                    if (m_apt2dCrossCornerBuf == null || m_apt2dCrossCornerBuf.Length < 2)
                    {
                        m_adxShCrossCornerDraw = null;
                    }
                    // 座標あり
                    else
                    {
                        // 色指定を先にする
                        Color colARGB;
                        int iCol;
                        bool isDash;
                        float fWidth;

                        // 原点より前（手前奥）
                        if (0 < m_dDistCorner)
                        {
                            // For example, a dDistCornerCross of 3 picks the front style, −3 the
                            // back style and exactly 0 the plane style. The size of the value does
                            // not matter.
                            colARGB = m_colCrossFrontBuf;
                            iCol = m_colCrossFrontBuf.ToArgb();
                            isDash = m_isDashCrossFrontBuf;
                            fWidth = m_fWidthCrossFrontBuf;
                        }
                        // 原点より手前（面内）
                        else if (m_dDistCorner < 0)
                        {
                            colARGB = m_colCrossBackBuf;
                            iCol = m_colCrossBackBuf.ToArgb();
                            isDash = m_isDashCrossBackBuf;
                            fWidth = m_fWidthCrossBackBuf;
                        }
                        // すぐそば
                        else 
                        {
                            colARGB = m_colCrossPlaneBuf;
                            iCol = m_colCrossPlaneBuf.ToArgb();
                            isDash = m_isDashCrossPlaneBuf;
                            fWidth = m_fWidthCrossPlaneBuf;
                        }

                        // コーナー線座標
                        m_adxShCrossCornerDraw = new DxShape[m_apt2dCrossCornerBuf.Length - 1];
                        for (int i = 0; i < m_apt2dCrossCornerBuf.Length - 1; i++)
                        {
                            Line2d ln2d = new Line2d(m_apt2dCrossCornerBuf[i], m_apt2dCrossCornerBuf[i + 1], null);

                            m_adxShCrossCornerDraw[i] = getDxShapeOfShape(ln2d, colARGB, isDash, fWidth);
                        }
                    }
                }

                // 交点線座標
                if (m_isNewAdxShCorrespondDraw)
                {
                    m_isNewAdxShCorrespondDraw = false;

                    // 交点が無い場合、破棄する
                    if (m_pt2dCorrespondBuf == null || m_pt2dCorrespondBuf.isEmpty)
                    {
                        // With no point, or an empty one, the cross-hair is removed.
                        m_adxShCorrespondDraw = null;
                    }
                    else
                    {
                        // The point's coordinates are used directly as client pixels.
                        float fX = (float)m_pt2dCorrespondBuf.dX;
                        float fY = (float)m_pt2dCorrespondBuf.dY;

                        // 交点に伸びる線を作る
                        m_adxShCorrespondDraw = new DxShape[4];

                        // 上に伸びる座標を作る
                        Line2d ln2dUp = new Line2d(new Pt2d(fX, 0), new Pt2d(fX, fY - 10), null);
                        // Each arm runs from a client edge inward and stops 10 pixels short of the
                        // point, leaving a 20-pixel gap around it. A point at (200, 150) in a
                        // 640×480 client gives arms over y 0–140, x 640–210, y 480–160 and x
                        // 0–190. Because each arm starts at the edge, a dashed pattern lines up
                        // with the edge.
                        m_adxShCorrespondDraw[0] = getDxShapeOfShape(ln2dUp, m_colCorrespondBuf, m_isDashCorrespondBuf, m_fWidthCorrespondBuf);

                        // 右の座標
                        Line2d ln2dRt = new Line2d(new Pt2d(m_ctrlView.ClientSize.Width, fY), new Pt2d(fX + 10, fY), null);
                        m_adxShCorrespondDraw[1] = getDxShapeOfShape(ln2dRt, m_colCorrespondBuf, m_isDashCorrespondBuf, m_fWidthCorrespondBuf);

                        // 下に伸びる座標
                        Line2d ln2dDn = new Line2d(new Pt2d(fX, m_ctrlView.ClientSize.Height), new Pt2d(fX, fY + 10), null);
                        m_adxShCorrespondDraw[2] = getDxShapeOfShape(ln2dDn, m_colCorrespondBuf, m_isDashCorrespondBuf, m_fWidthCorrespondBuf);

                        // 左の座標
                        Line2d ln2dLt = new Line2d(new Pt2d(0, fY), new Pt2d(fX - 10, fY), null);
                        m_adxShCorrespondDraw[3] = getDxShapeOfShape(ln2dLt, m_colCorrespondBuf, m_isDashCorrespondBuf, m_fWidthCorrespondBuf);
                    }
                }

                // 新規ルーペ表示画像
                if (m_isNewTxrLoupeDraw)
                {
                    // データ
                    m_isNewTxrLoupeDraw = false;

                    // 古いのを破棄
                    if (null != m_dxTxrLoupeDraw)
                    {
                        m_dxTxrLoupeDraw.Dispose();
                    }

                    // 新規作成画像の作成
                    m_dxTxrLoupeDraw = getTxrFromBmp(m_bmpLoupeBuf);
                }

                // ルーペ表示位置
                {
                    // 描画データも再作成
                    if (m_isNewRectLoupeDraw)
                    {
                        m_isNewRectLoupeDraw = false;
                        // The outline is four LineList segments around the loupe rectangle: the
                        // left and top edges are white, and the right and bottom edges are black.
                        m_rectLoupeDraw = m_rectLoupeBuf;

                        // ルーペの枠線
                        CustomVertex.TransformedColored[] atc;
                        atc = new CustomVertex.TransformedColored[8];

                        atc[0] = new CustomVertex.TransformedColored(
                            m_rectLoupeDraw.Left, m_rectLoupeDraw.Bottom, 0, 1.0f, M_INT_WHITE);

                        atc[1] = new CustomVertex.TransformedColored(
                            m_rectLoupeDraw.Left, m_rectLoupeDraw.Top, 0, 1.0f, M_INT_WHITE);
                        // Shared corners are copied so each segment has its own pair of vertices.
                        // The top-right corner appears twice with two colors, so the white top
                        // edge and the black right edge meet there.
                        atc[2] = atc[1];

                        atc[3] = new CustomVertex.TransformedColored(
                            m_rectLoupeDraw.Right, m_rectLoupeDraw.Top, 0, 1.0f, M_INT_WHITE);
                        atc[4] = new CustomVertex.TransformedColored(
                            m_rectLoupeDraw.Right, m_rectLoupeDraw.Top, 0, 1.0f, M_INT_BLACK);

                        atc[5] = new CustomVertex.TransformedColored(
                            m_rectLoupeDraw.Right, m_rectLoupeDraw.Bottom, 0, 1.0f, M_INT_BLACK);
                        atc[6] = atc[5];

                        atc[7] = new CustomVertex.TransformedColored(
                            m_rectLoupeDraw.Left, m_rectLoupeDraw.Bottom, 0, 1.0f, M_INT_BLACK);

                        // 枠線の図形を作る
                        m_dxShLoupeDraw = new DxShape(PrimitiveType.LineList, 4, atc);
                    }
                }

                #region スクロール表示（横）
                // スクロール表示（横）
                if (m_isNewXScrDraw)
                {
                    m_isNewXScrDraw = false;

                    // 表示数１以下なら、スクロールしないので、スクロールバーは非表示
                    if (m_iXScrAllBuf <= 1)
                    {
                        // With one position or fewer there is nothing to scroll, so both
                        // horizontal marks are removed.
                        m_dxShXScrLineDraw = null;
                        m_dxShXScrBarDraw = null;
                    }
                    // 表示
                    else
                    {
                        // 色
                        int iCol = m_colScrBuf.ToArgb();

                        // １個の長さ
                        float fWidthUnit = ((float)m_ctrlView.ClientSize.Width / (float)m_iXScrAllBuf);

                        // 縦長さ
                        float fHeight = m_ctrlView.ClientSize.Height;

                        // スクロール線データ
                        float fXScr = fWidthUnit * ((float)m_iXScrCurBuf + 0.5f);
                        // For example, a client width of 640 with 8 positions and current position
                        // 2 gives cells 80 pixels wide. The line sits at x = 80 × 2.5 = 200 and is
                        // drawn as two short pieces, y 0–10 and y H − 10 to H.
                        float fYEnd = fHeight - 10;

                        CustomVertex.TransformedColored[] atcScrX = new CustomVertex.TransformedColored[4];
                        atcScrX[0] = new CustomVertex.TransformedColored(fXScr, 0, 0, 1, iCol);
                        atcScrX[1] = new CustomVertex.TransformedColored(fXScr, 10, 0, 1, iCol);
                        atcScrX[2] = new CustomVertex.TransformedColored(fXScr, fYEnd, 0, 1, iCol);
                        atcScrX[3] = new CustomVertex.TransformedColored(fXScr, fHeight, 0, 1, iCol);

                        // スクロール線の図形を作る
                        m_dxShXScrLineDraw = new DxShape(PrimitiveType.LineList, 2, atcScrX);

                        // スクロールバー
                        float fXStart = fWidthUnit * (m_iXScrCurBuf);
                        // The bar covers the current position's cell, here x 160 to 240, in the
                        // bottom 4 pixels.
                        float fXEnd = fWidthUnit * (m_iXScrCurBuf + 1);
                        float fYBar = fHeight - 4;

                        CustomVertex.TransformedColored[] atcScrBX = new CustomVertex.TransformedColored[6];
                        // The six vertices form two triangles that cover the bar: (start,
                        // top)–(end, top)–(end, bottom) and (end, bottom)–(start, bottom)–(start,
                        // top).
                        atcScrBX[0] = new CustomVertex.TransformedColored(fXStart, fYBar, 0, 1, iCol);
                        atcScrBX[1] = new CustomVertex.TransformedColored(fXEnd, fYBar, 0, 1, iCol);
                        atcScrBX[2] = new CustomVertex.TransformedColored(fXEnd, fHeight, 0, 1, iCol);
                        atcScrBX[3] = new CustomVertex.TransformedColored(fXEnd, fHeight, 0, 1, iCol);
                        atcScrBX[4] = new CustomVertex.TransformedColored(fXStart, fHeight, 0, 1, iCol);
                        atcScrBX[5] = new CustomVertex.TransformedColored(fXStart, fYBar, 0, 1, iCol);

                        // スクロールバーの図形を作る
                        m_dxShXScrBarDraw = new DxShape(PrimitiveType.TriangleList, 2, atcScrBX);
                    }
                }
                #endregion

                #region スクロール表示（縦）
                // スクロール表示（縦）
                if (m_isNewYSCrDraw)
                {
                    // 描画OK
                    m_isNewYSCrDraw = false;

                    // 表示数１以下なら、スクロールしないので、スクロールバーは非表示
                    if (m_iYScrAllBuf <= 1)
                    {
                        m_dxShYScrLineDraw = null;
                        m_dxShYScrBarDraw = null;
                    }
                    // 表示
                    else
                    {
                        // 色
                        int iCol = m_colScrBuf.ToArgb();

                        // １個の長さ
                        float fWidth = m_ctrlView.ClientSize.Width;
                        // The vertical marks mirror the horizontal ones. The height is split into
                        // m_iYScrAllBuf cells, and the line marks the centre of the current cell
                        // with pieces at x 0–10 and x W − 10 to W.
                        float fHeightUnit = ((float)m_ctrlView.ClientSize.Height / (float)m_iYScrAllBuf);

                        // スクロール線データ
                        float fXEnd = fWidth - 10;
                        float fYScr = fHeightUnit * ((float)m_iYScrCurBuf + 0.5f);

                        CustomVertex.TransformedColored[] atcScrY = new CustomVertex.TransformedColored[4];
                        atcScrY[0] = new CustomVertex.TransformedColored(0, fYScr, 0, 1, iCol);
                        atcScrY[1] = new CustomVertex.TransformedColored(10, fYScr, 0, 1, iCol);
                        atcScrY[2] = new CustomVertex.TransformedColored(fXEnd, fYScr, 0, 1, iCol);
                        atcScrY[3] = new CustomVertex.TransformedColored(fWidth, fYScr, 0, 1, iCol);

                        // スクロール線の図形を作る
                        m_dxShYScrLineDraw = new DxShape(PrimitiveType.LineList, 2, atcScrY);

                        // スクロールバー
                        float fXBar = fWidth - 4;
                        // This works like the horizontal case. For example, height 480 with 6
                        // steps gives 80 pixels per step. At step 1, the bar covers y 80–160 in
                        // the rightmost 4 pixels.
                        float fYStart = fHeightUnit * (m_iYScrCurBuf);
                        float fYEnd = fHeightUnit * (m_iYScrCurBuf + 1);

                        CustomVertex.TransformedColored[] atcScrBY = new CustomVertex.TransformedColored[6];
                        atcScrBY[0] = new CustomVertex.TransformedColored(fXBar, fYStart, 0, 1, iCol);
                        atcScrBY[1] = new CustomVertex.TransformedColored(fWidth, fYStart, 0, 1, iCol);
                        atcScrBY[2] = new CustomVertex.TransformedColored(fWidth, fYEnd, 0, 1, iCol);
                        atcScrBY[3] = new CustomVertex.TransformedColored(fWidth, fYEnd, 0, 1, iCol);
                        atcScrBY[4] = new CustomVertex.TransformedColored(fXBar, fYEnd, 0, 1, iCol);
                        atcScrBY[5] = new CustomVertex.TransformedColored(fXBar, fYStart, 0, 1, iCol);

                        // スクロールバーの図形を作る
                        m_dxShYScrBarDraw = new DxShape(PrimitiveType.TriangleList, 2, atcScrBY);
                    }
                }
                #endregion

                // 画像の描画
                dxDraw();

                // 負荷低減
                if (m_isNoDrop)
                {
                    // A 1 ms sleep after Present gives up the thread, which lowers load when
                    // redraw is called in a tight loop.
                    Thread.Sleep(1);
                }
            }
            catch
            {
                // 使われていない
                m_state = state.loaded;

                // 中断
                return;
            }

            // 現在状態を描画可能に戻す
            m_state = state.loaded;
        }

        /// <summary>
        /// 描画を実行する
        /// </summary>
        private void dxDraw()
        {
            //ビューポートをクリア
            m_dxDev.Clear(ClearFlags.Target, Color.Black, 1.0f, 0);

            //シーンの描画開始
            m_dxDev.BeginScene();

            // 画像表示
            m_dxSprite.Begin(SpriteFlags.None);
            // Both images are drawn inside one sprite Begin and End. The base image goes first so
            // the fusion image blends over it.
            if (null != m_dxTxrImgDraw)
            {
                // Draw2D stretches the whole texture to the width and height of m_rectfImgDraw and
                // places it at that rectangle's X and Y, with no rotation.
                m_dxSprite.Draw2D(m_dxTxrImgDraw,               // 自分
                    Rectangle.Empty,                            // 元画像の描画矩形（Empty=全画面）
                    new SizeF(m_rectfImgDraw.Width, m_rectfImgDraw.Height),                       // 表示サイズ
                    new PointF(0, 0),                    // 回転中心点
                    0.0f,                                       // 回転角度
                    new PointF(m_rectfImgDraw.X, m_rectfImgDraw.Y),          // 表示位置
                    System.Drawing.Color.White);                // 全体の色(自分の色を反映させる場合はWhite)。
            }

            // 重合せ画像表示
            if (null != m_dxTxrFusionDraw)
            {
                // The fusion image uses the same stretch rules. Its tint carries m_iAlfaFusionDraw
                // as alpha, which the blend states set in initialize apply against the base image.
                m_dxSprite.Draw2D(m_dxTxrFusionDraw,               // 自分
                    Rectangle.Empty,                    // 元画像の描画矩形（Empty=全画面）
                    new SizeF(m_rectfFusionDraw.Width, m_rectfFusionDraw.Height),                // 表示サイズ
                    new PointF(0, 0),            // 回転中心点
                    0.0f,                               // 回転角度
                    new PointF(m_rectfFusionDraw.X, m_rectfFusionDraw.Y),  // 表示位置
                    System.Drawing.Color.FromArgb((int)(m_iAlfaFusionDraw), System.Drawing.Color.White));        // 透明度を付けた白
            }
            
            //--- 画像の描画終了
            m_dxSprite.End();

            // 下部領域のキャッシュ
            if (m_dxShCachedDraw != null)
            {
                // The cache marker is drawn after the sprite pass ends, so it lies over both
                // images.
                m_dxShCachedDraw.Draw(m_dxDev);
            }

            // 定規
            if (m_dxShRulerDraw != null)
            {
                // The vertex format is set to screen-space positions with a diffuse color, to
                // match the TransformedColored vertices that redraw builds.
                m_dxDev.VertexFormat = VertexFormats.Transformed | VertexFormats.Diffuse;
                m_dxShRulerDraw.Draw(m_dxDev);
            }

            #region テキスト描画

            // 座標軸の文字（四方）
            if (m_astrTextOriDraw != null && 4 <= m_astrTextOriDraw.Length)
            {
                // [0]左端
                if (m_astrTextOriDraw[0] != null)
                {
                    // 未表示の場合
                    if(m_rectOriLtDraw == Rectangle.Empty)
                    {
                        // 表示領域計算 ---
                        Size size = m_dxFontOriDraw.MeasureString(null, m_astrTextOriDraw[0], 
                            DrawTextFormat.None, m_colOriDraw).Size;

                        // 左
                        Point pt = new Point(0, (m_ctrlView.ClientSize.Height - size.Height) /2);
                        // For example, a caption 20 pixels high in a client 480 pixels high is
                        // placed at y = (480 − 20) / 2 = 230 on the left edge.
                        m_rectOriLtDraw = new Rectangle(pt, size);
                    }

                    // The stored rectangle is reused on every later frame until redraw clears it.
                    m_dxFontOriDraw.DrawText(null, m_astrTextOriDraw[0],
                        m_rectOriLtDraw, DrawTextFormat.None, m_colOriDraw);
                }                
                
                // [1]下端
                if (m_astrTextOriDraw[1] != null)
                {
                    if (m_rectOriBottomDraw == Rectangle.Empty)
                    {
                        // 表示領域計算
                        Size size = m_dxFontOriDraw.MeasureString(null, m_astrTextOriDraw[1],
                            DrawTextFormat.Center, m_colOriDraw).Size;

                        // 下
                        Point pt = new Point(
                            (m_ctrlView.ClientSize.Width - size.Width) / 2,
                            m_rectAll.Height - size.Height - 1);
                        // The bottom caption is centred horizontally and sits 1 pixel above the
                        // bottom of m_rectAll, whose height is 6 pixels less than the control's
                        // outer height.
                        m_rectOriBottomDraw = new Rectangle(pt, size);
                    }

                    m_dxFontOriDraw.DrawText(null, m_astrTextOriDraw[1],
                        m_rectOriBottomDraw, DrawTextFormat.Center, m_colOriDraw);
                }
                
                // [2]右端
                if (m_astrTextOriDraw[2] != null)
                {
                    if (m_rectOriRtDraw == Rectangle.Empty)
                    {
                        // 表示領域を作る
                        Size size = m_dxFontOriDraw.MeasureString(null, m_astrTextOriDraw[2],
                            DrawTextFormat.Right, m_colOriDraw).Size;

                        // 右
                        Point pt = new Point(m_rectAll.Width - size.Width - 1, (m_ctrlView.ClientSize.Height - size.Height) / 2);
                        // The right caption ends 1 pixel inside the width of m_rectAll and is
                        // centred on the client height.
                        m_rectOriRtDraw = new Rectangle(pt, size);
                    }

                    m_dxFontOriDraw.DrawText(null, m_astrTextOriDraw[2],
                        m_rectOriRtDraw, DrawTextFormat.Right, m_colOriDraw);
                }
                
                // [3]上端
                if (m_astrTextOriDraw[3] != null)
                {
                    if (m_rectOriTopDraw == Rectangle.Empty)
                    {
                        // 表示領域を作る
                        Size size = m_dxFontOriDraw.MeasureString(null, m_astrTextOriDraw[3],
                            DrawTextFormat.Center, m_colOriDraw).Size;

                        // 上
                        Point pt = new Point((m_ctrlView.ClientSize.Width - size.Width) / 2, 0);
                        m_rectOriTopDraw = new Rectangle(pt, size);
                    }

                    m_dxFontOriDraw.DrawText(null, m_astrTextOriDraw[3],
                        m_rectOriTopDraw, DrawTextFormat.Center, m_colOriDraw);
                }
            }

            // 左上
            if (m_strError != null)
            {
                // An error message takes the top-left slot over the normal text and is wrapped
                // across the whole drawable area. Failures from font or texture creation therefore
                // stay on screen until clearError.
                m_dxFont1Draw.DrawText(null, m_strError,
                    m_rectAll, DrawTextFormat.WordBreak, m_col1Draw);
            }
            else if (m_strText1Draw != null)
            {
                // The normal top-left text wraps inside the area computed from iArea1Wid and
                // isArea1Px.
                m_dxFont1Draw.DrawText(null, m_strText1Draw,
                    m_rectArea1Draw, DrawTextFormat.WordBreak, m_col1Draw);
            }

            // 右上
            if (m_strText2Draw != null)
            {
                // The top-right text is laid out right-aligned across the whole of m_rectAll on
                // every frame, wrapping as needed, with no measuring or stored rectangle.
                m_dxFont2Draw.DrawText(null, m_strText2Draw,
                    m_rectAll, DrawTextFormat.WordBreak | DrawTextFormat.Right, m_col2Draw);
            }

            // 左下
            if (m_strText3Draw != null)
            {
                // 表示領域はじめて作る
                if (m_rectText3Draw == Rectangle.Empty)
                {
                    // 表示領域計算
                    Size size = m_dxFont3Draw.MeasureString(null, m_strText3Draw,
                        DrawTextFormat.None, m_col3Draw).Size;

                    // 左下
                    Point pt = new Point(0, m_rectAll.Height - size.Height - 1);
                    // For example, text 16 pixels high with an m_rectAll height of 474 is placed
                    // at y = 474 − 16 − 1 = 457 on the left edge.
                    m_rectText3Draw = new Rectangle(pt, size);
                }

                m_dxFont3Draw.DrawText(null, m_strText3Draw,
                    m_rectText3Draw, DrawTextFormat.None, m_col3Draw);
            }

            // 右下
            if (m_strText4Draw != null)
            {
                // 表示領域はじめて作る
                if (m_rectText4Draw == Rectangle.Empty)
                {
                    // 表示領域を作る
                    Size size = m_dxFont4Draw.MeasureString(null, m_strText4Draw,
                        DrawTextFormat.Right, m_col4Draw).Size;

                    // 右下
                    Point pt = new Point(
                        m_rectAll.Width - size.Width - 2,
                        m_rectAll.Height - size.Height - 1);
                    // The bottom-right text keeps 2 pixels from the right edge and 1 pixel from
                    // the bottom of m_rectAll.
                    m_rectText4Draw = new Rectangle(pt, size);
                }

                m_dxFont4Draw.DrawText(null, m_strText4Draw,
                    m_rectText4Draw, DrawTextFormat.Right, m_col4Draw);
            }

            // ユーザー図形の座標リスト＆ユーザー図形の番号文字
            if (m_lstDxShapeDraw != null)
            {
                m_dxDev.VertexFormat = VertexFormats.Transformed | VertexFormats.Diffuse;   // スクリーン座標＆頂点の色

                // Each shape is labeled with its 1-based list position, placed at its anchor
                // point.
                for (int i = 0; i < m_lstDxShapeDraw.Count; i++)
                {
                    // Numbers follow the list index, so a skipped null entry still uses up its
                    // number, and the shape after it keeps its own position plus one.
                    DxShape dxsp = m_lstDxShapeDraw[i];
                    if (dxsp == null)
                    {
                        continue;
                    }
                    dxsp.Draw(m_dxDev);

                    Point ptFig = dxsp.AnchorPoint;
                    // Each label is drawn in the shape color with the shape font, with the anchor
                    // point as the text position.
                    m_dxFontShapeDraw.DrawText(null, (i + 1).ToString(),
                        ptFig.X, ptFig.Y, m_colShapeDraw);
                }
            }

            // 交差線座標リスト
            if (m_adxShCrossFrontDraw != null)
            {
                // The cross groups are drawn front, plane, back, then corner, so later groups
                // cover earlier ones where they overlap.
                foreach (DxShape dxsp in m_adxShCrossFrontDraw)
                {
                    dxsp.Draw(m_dxDev);
                }
            }
            if (m_adxShCrossPlaneDraw != null)
            {
                foreach (DxShape dxsp in m_adxShCrossPlaneDraw)
                {
                    dxsp.Draw(m_dxDev);
                }
            }
            if (m_adxShCrossBackDraw != null)
            {
                foreach (DxShape dxsp in m_adxShCrossBackDraw)
                {
                    dxsp.Draw(m_dxDev);
                }
            }
            if (m_adxShCrossCornerDraw != null)
            {
                foreach (DxShape dxsp in m_adxShCrossCornerDraw)
                {
                    dxsp.Draw(m_dxDev);
                }
            }

            // 交差線表示座標リスト
            if (m_adxShCorrespondDraw != null)
            {
                m_dxDev.VertexFormat = VertexFormats.Transformed | VertexFormats.Diffuse;   // スクリーン座標＆頂点の色

                // All four arms exist whenever the array is not null. An arm can still be null if
                // its Line2d was not made.
                m_adxShCorrespondDraw[0].Draw(m_dxDev);
                m_adxShCorrespondDraw[1].Draw(m_dxDev);
                m_adxShCorrespondDraw[2].Draw(m_dxDev);
                m_adxShCorrespondDraw[3].Draw(m_dxDev);
            }

            // ルーペ（画像＆枠線）
            if (null != m_dxTxrLoupeDraw)
            {
                // 画像の描画
                m_dxSprite.Begin(SpriteFlags.None);
                // The loupe image is drawn in its own sprite pass after all the lines, so it
                // covers any overlay under its rectangle. The texture is stretched to the size of
                // the loupe rectangle.
                m_dxSprite.Draw2D(
                    m_dxTxrLoupeDraw,                                   // 表示テクスチャ
                    Rectangle.Empty,                                    // 元画像の描画矩形（Empty=全画面）
                    (SizeF)(new Size(m_rectLoupeDraw.Width, m_rectLoupeDraw.Height)),
                    (PointF)(new Point(0, 0)),
                    0.0f,
                    new PointF(m_rectLoupeDraw.X, m_rectLoupeDraw.Y),   // 表示位置
                    Color.White);    // 全体の色(自分の色を反映させる場合はWhite)

                m_dxSprite.End();

                // ルーペの枠線を書く
                m_dxDev.VertexFormat = VertexFormats.Transformed | VertexFormats.Diffuse;
                // The outline is drawn only when a loupe texture exists, so a loupe rectangle
                // without an image shows nothing.
                m_dxShLoupeDraw.Draw(m_dxDev);
            }

            // スクロールの描画（横）
            if (m_dxShXScrLineDraw != null)
            {
                // The scroll marks come last and are drawn over everything, including the loupe.
                m_dxShXScrLineDraw.Draw(m_dxDev);
            }

            if (m_dxShXScrBarDraw != null)
            {
                m_dxShXScrBarDraw.Draw(m_dxDev);
            }

            // スクロールの描画（縦）
            if (m_dxShYScrLineDraw != null)
            {
                m_dxShYScrLineDraw.Draw(m_dxDev);
            }

            if (m_dxShYScrBarDraw != null)
            {
                m_dxShYScrBarDraw.Draw(m_dxDev);
            }
            #endregion  // テキスト描画
            
            //--- 描画シーンを終了 ---
            m_dxDev.EndScene();
            // EndScene comes before Present, and Present copies the back buffer into the control
            // window set in initialize.
            m_dxDev.Present();              // 画面へ転送
        }
        #endregion

    #endregion

    }
}
