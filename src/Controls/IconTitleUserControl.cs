using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 带图标和标题的自绘控件，没有子控件，点击它的任何位置都触发 Click
    /// </summary>
    public class IconTitleUserControl : UserControl
    {
        private Image icon;
        private string title;

        public IconTitleUserControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        public Image Icon
        {
            get { return icon; }
            set { icon = value; Invalidate(); }
        }

        public string Title
        {
            get { return title; }
            set { title = value; Invalidate(); }
        }

        /// <summary>
        /// 把图标画在 box 的中间，太大时按比例缩小
        /// </summary>
        protected void DrawIcon(Graphics g, Rectangle box)
        {
            if (icon == null)
            {
                return;
            }
            float scale = Math.Min(1f, Math.Min((float)box.Width / icon.Width, (float)box.Height / icon.Height));
            int w = (int)(icon.Width * scale);
            int h = (int)(icon.Height * scale);
            g.DrawImage(icon, box.X + (box.Width - w) / 2, box.Y + (box.Height - h) / 2, w, h);
        }
    }
}
