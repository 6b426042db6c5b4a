/*
 * Places a form at a requested point, but moves it to the primary screen's working-area origin
 * when its title strip would be visible on no screen. The short overload passes empty sizes, so
 * only the location changes. The long overload can also apply a size raised to a minimum and set
 * both through SetBounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ui_prinerix
{
    public class Wnd
    {
        /// <summary>
        /// フォームを画面内に収める
        /// </summary>
        /// <param name="frmArg">対象フォーム</param>
        /// <param name="ptSetArg">フォームの設定座標</param>
        /// <returns>常に「false」を返す。</returns>
        public static bool setWithinScreen(Form frmArg, Point ptSetArg)
        {
            return setWithinScreen(frmArg, ptSetArg, Size.Empty, Size.Empty);
        }

        /// <summary>
        /// フォームを画面内に収める
        /// </summary>
        /// <param name="frmArg">対象フォーム</param>
        /// <param name="ptSetArg">フォームの設定座標</param>
        /// <param name="szSetArg">フォーム設定サイズ<br/>
        /// 指定する場合は、フォーム左上が隠れないことを考慮する。
        /// </param>
        /// <param name="szMinArg">最小サイズ<br/>
        /// 指定しない場合は、Size.Emptyを指定して下さい。
        /// </param>
        /// <returns>常に「false」を返す。</returns>
        public static bool setWithinScreen(Form frmArg, Point ptSetArg, Size szSetArg, Size szMinArg)
        {
            bool flgRet = false;
            int intWidth, intHeight;
            Size szForm;
            // Size設定
            if (szSetArg.IsEmpty)
            {
                // An empty szForm later selects the Location-only path, while the form's current
                // size is used for the screen checks.
                szForm = Size.Empty;
                intWidth = frmArg.Width;
                intHeight = frmArg.Height;
            }
            else
            {
                intWidth = szSetArg.Width;
                // A minimum applies only when it is non-empty, and each dimension is clamped on
                // its own: for example, a width of 200 with a minimum of 300 becomes 300.
                if ((!szMinArg.IsEmpty) && (intWidth < szMinArg.Width))
                {
                    intWidth = szMinArg.Width;
                }
                intHeight = szSetArg.Height;
                if ((!szMinArg.IsEmpty) && (intHeight < szMinArg.Height))
                {
                    intHeight = szMinArg.Height;
                }
                szForm = new Size(intWidth, intHeight);
            }
            // タイトルバーサイズ取得(FormBorderStyle.Noneの場合は補正を行わない)
            int intCaption = (frmArg.FormBorderStyle == FormBorderStyle.None) ? 0 : SystemInformation.CaptionHeight;
            // チェック対象座標
            Point ptCheckLeftTop = ptSetArg;
            Point ptCheckRightTop = new Point(ptSetArg.X + intWidth, ptSetArg.Y);
            // The four points outline the title strip: its left and right edges at the top, and
            // the same edges one caption height lower. For example, (100,50), width 400 and
            // caption 23 give (100,50), (500,50), (100,73) and (500,73).
            Point ptCheckLeftBottom = new Point(ptSetArg.X, ptSetArg.Y + intCaption);
            Point ptCheckRightBottom = new Point(ptSetArg.X + intWidth, ptSetArg.Y + intCaption);
            // チェック結果
            bool flgLeftTop = false;
            bool flgRightTop = false;
            bool flgLeftBottom = false;
            bool flgRightBottom = false;
            // 各画面サイズと比較
            foreach (Screen sScreen in Screen.AllScreens)
            {
                // A point counts if any monitor's working area contains it, so a form spanning two
                // screens still passes.
                if (sScreen.WorkingArea.Contains(ptCheckLeftTop)) flgLeftTop = true;
                if (sScreen.WorkingArea.Contains(ptCheckRightTop)) flgRightTop = true;
                if (sScreen.WorkingArea.Contains(ptCheckLeftBottom)) flgLeftBottom = true;
                if (sScreen.WorkingArea.Contains(ptCheckRightBottom)) flgRightBottom = true;
            }
            // チェック位置設定
            Point ptSetting = ptSetArg;
            // どの画面にも表示されない場合はプライマリスクリーンを起動位置にする
            if ((!flgLeftTop) && (!flgRightTop) && (!flgLeftBottom) && (!flgRightBottom))
            {
                // The form is moved only when all four points miss every working area.
                ptSetting = Screen.PrimaryScreen.WorkingArea.Location;
            }
            // 指定座標に表示
            if (szForm.IsEmpty)
            {
                frmArg.Location = ptSetting;
            }
            else
            {
                frmArg.SetBounds(ptSetting.X, ptSetting.Y, szForm.Width, szForm.Height);
            }
            // flgRet is never changed, so the result is always false.
            return flgRet;
        }
    }
}
