/*
 * Fits a form to the primary screen by maximising it when its width or height exceeds the
 * screen's. It also turns on AutoScroll in either case, so content beyond the visible area can
 * still be reached.
 */
using System.Windows.Forms;

namespace 精算システム_公ます.Util.UI
{
    public class FormUtil
    {
       /// <summary>
       /// フォームを画面に収まるようにリサイズする
       /// </summary>
        public static void AdjustFormSize(Form form)
        {
           var screenWidth = Screen.PrimaryScreen.Bounds.Width;
           var screenHeight = Screen.PrimaryScreen.Bounds.Height;
            

            if (form.Width > screenWidth || form.Height > screenHeight)
            {
                form.WindowState = FormWindowState.Maximized;
            }
            form.AutoScroll = true;
        }
    }
}
