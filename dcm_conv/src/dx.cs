/*
 * Draws a preview into a WinForms control with GDI+. redraw paints a black background, then bmpImg
 * stretched into rectImg, then the top-left string, all into an off-screen bitmap. It keeps that
 * bitmap and copies it straight to the control. The Paint handler that initialize hooks up copies
 * the kept bitmap again whenever the control repaints, so the picture survives invalidation. Until
 * initialize runs, and after Dispose, redraw returns without drawing. Drawing failures are only
 * recorded in strError.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dmy_dx
{
	/// <summary>
	/// dcm_conv のプレビュー描画 (GDI+)。DxViewer の DxImageOverlay と同じ名前の
	/// メンバーのうち FormMain が使うものだけを持ち、表示コントロールに画像 (rectImg の位置と
	/// 大きさ) と左上テキストを描く。
	/// </summary>
	public class dx : IDisposable
	{
		private Form    m_frmView   = null;
		private Control m_ctrlView  = null;
		private string  m_strError  = null;
		/// <summary>
		/// The last finished back buffer, owned here and read by the Paint handler.
		/// </summary>
		private Bitmap  m_bmpBack   = null;

		/// <summary>表示する画像 (null なら背景だけ)</summary>
		public Bitmap    bmpImg         = null;
		/// <summary>画像を描く位置と大きさ (コントロール座標)</summary>
		public Rectangle rectImg        = Rectangle.Empty;
		/// <summary>左上テキストの文字、色、文字列</summary>
		public Font      fontTopLeft    = null;
		public Color     colTopLeft     = Color.Gray;
		public string    strTextTopLeft = "";
		/// <summary>左上テキストの表示領域の指定方法 true:ピクセル数 false:百分率</summary>
		public bool      isArea1Px      = false;
		/// <summary>左上テキストの表示領域の幅</summary>
		public int       iArea1Wid      = 100;
		/// <summary>右上テキストの文字</summary>
		public Font      fontTopRight   = null;

		/// <summary>最後の描画エラー (なければ null)</summary>
		public string strError
		{
			get { return m_strError; }
		}

		/// <summary>
		/// 描画先を準備する
		/// </summary>
		/// <returns>true:失敗 (初期化済みの場合も true) false:成功</returns>
		public bool initialize( Form frmViewArg, Control ctrlViewArg )
		{
			// A second call while still bound, or a null control, fails without rebinding; after
			// Dispose clears m_ctrlView, binding works again.
			if ( m_ctrlView != null || ctrlViewArg == null )
			{
				return true;
			}
			m_frmView   = frmViewArg;
			m_ctrlView  = ctrlViewArg;
			// 描画要求のたびに裏画面を写す (二重バッファのコントロールでも残るように)
			m_ctrlView.Paint += new PaintEventHandler( ctrlView_Paint );
			// 最初の描画を促す
			m_ctrlView.Invalidate();
			return false;
		}

		/// <summary>
		/// エラーをクリアする
		/// </summary>
		public void clearError()
		{
			m_strError  = null;
		}

		/// <summary>
		/// 背景、画像、左上テキストを裏画面に描き、表示コントロールへ写す。
		/// 初期化前と破棄後は何もしない。
		/// </summary>
		public void redraw()
		{
			// CreateGraphics below needs a live control with a handle, so drawing is skipped until
			// one exists.
			if ( m_ctrlView == null || m_ctrlView.IsDisposed || ! m_ctrlView.IsHandleCreated )
			{
				return;
			}
			Size    sz  = m_ctrlView.ClientSize;
			// A minimized or collapsed control has a zero client size, and a Bitmap cannot be made
			// with zero width or height.
			if ( sz.Width < 1 || sz.Height < 1 )
			{
				return;
			}
			try
			{
				Bitmap  bmpBack = new Bitmap( sz.Width, sz.Height );
				using ( Graphics g = Graphics.FromImage( bmpBack ) )
				{
					g.Clear( Color.Black );
					if ( bmpImg != null && 0 < rectImg.Width && 0 < rectImg.Height )
					{
						g.InterpolationMode = InterpolationMode.Bilinear;
						g.DrawImage( bmpImg, rectImg );
					}
					if ( strTextTopLeft != null && 0 < strTextTopLeft.Length )
					{
						// 幅: ピクセル数 (コントロール幅まで) か、コントロール幅の百分率
						int iWidth  = isArea1Px ? Math.Min( iArea1Wid, sz.Width ) : sz.Width * iArea1Wid / 100;
						Font font   = ( fontTopLeft != null ) ? fontTopLeft : Control.DefaultFont;
						using ( Brush br = new SolidBrush( colTopLeft ) )
						{
							// The text box starts 2 px in from the left and top, so its width and
							// height shrink by 2 to stay inside the area.
							g.DrawString( strTextTopLeft, font, br, new RectangleF( 2, 2, iWidth - 2, sz.Height - 2 ) );
						}
					}
				}
				// The old buffer is released only after the new one is fully drawn, so Paint never
				// copies a half-drawn image.
				if ( m_bmpBack != null )
				{
					m_bmpBack.Dispose();
				}
				m_bmpBack   = bmpBack;
				using ( Graphics gCtrl = m_ctrlView.CreateGraphics() )
				{
					gCtrl.DrawImageUnscaled( bmpBack, 0, 0 );
				}
			}
			catch ( Exception ex )
			{
				// If drawing fails before the buffer swap, the previous buffer stays in place for
				// Paint; the message stays until clearError.
				m_strError  = ex.Message;
			}
		}

		/// <summary>
		/// 描画先を手放す (initialize で再開できる)
		/// </summary>
		public void Dispose()
		{
			if ( m_ctrlView != null )
			{
				// Removal works with a new delegate because delegates for the same method on the
				// same instance compare equal.
				m_ctrlView.Paint -= new PaintEventHandler( ctrlView_Paint );
			}
			m_ctrlView  = null;
			m_frmView   = null;
		}

		/// <summary>
		/// 表示コントロールの描画要求: 最後に描いた裏画面を写す
		/// </summary>
		private void ctrlView_Paint( object sender, PaintEventArgs e )
		{
			if ( m_bmpBack != null )
			{
				e.Graphics.DrawImageUnscaled( m_bmpBack, 0, 0 );
			}
		}
	}
}
