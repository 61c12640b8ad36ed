using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 转换示意图：源格式 → 目标格式
    /// </summary>
    public class UIMainUserControl : UserControl
    {
        private static readonly Font TxtFont = new Font("微软雅黑", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        private static readonly Color Blue = Color.FromArgb(54, 124, 212);
        private string firstTxt;
        private string secondTxt;

        public UIMainUserControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public string FirstTxt
        {
            get { return firstTxt; }
            set { firstTxt = value; Invalidate(); }
        }

        public string SecondTxt
        {
            get { return secondTxt; }
            set { secondTxt = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = Width * 3 / 10;
            int y = (Height - w) / 2;
            Rectangle first = new Rectangle(Width / 10, y, w, w);
            Rectangle second = new Rectangle(Width * 6 / 10, y, w, w);
            using (Pen pen = new Pen(Blue, 3))
            {
                e.Graphics.DrawRectangle(pen, first);
                e.Graphics.DrawRectangle(pen, second);
            }
            TextRenderer.DrawText(e.Graphics, firstTxt, TxtFont, first, Blue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(e.Graphics, "→", TxtFont, new Rectangle(first.Right, y, second.Left - first.Right, w), Blue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(e.Graphics, secondTxt, TxtFont, second, Blue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
