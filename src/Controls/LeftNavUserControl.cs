using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 左侧导航的一项
    /// </summary>
    public class LeftNavUserControl : IconTitleUserControl
    {
        private static readonly Color CheckBackColor = Color.FromArgb(230, 230, 230);
        private static readonly Color CheckTitleColor = Color.FromArgb(54, 124, 212);
        private Color titleColor = Color.DimGray;
        private Font titleFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private bool check;

        public Color TitleColor
        {
            get { return titleColor; }
            set { titleColor = value; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; Invalidate(); }
        }

        /// <summary>
        /// 分组标题（PDF转文件、文件转PDF），永远不会选中
        /// </summary>
        public bool FalseCheck { get; set; }

        /// <summary>
        /// 当前项：鼠标离开后仍保持选中
        /// </summary>
        public bool LockeCheck { get; set; }

        /// <summary>
        /// 显示为选中
        /// </summary>
        public bool Check
        {
            get { return check; }
            set
            {
                if (FalseCheck)
                {
                    return;
                }
                check = value;
                BackColor = value ? CheckBackColor : Color.Transparent;
                TitleColor = value ? CheckTitleColor : Color.DimGray;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Check = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!LockeCheck)
            {
                Check = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawIcon(e.Graphics, new Rectangle(15, 0, 30, Height));
            TextRenderer.DrawText(e.Graphics, Title, titleFont, new Rectangle(55, 0, Width - 55, Height), titleColor, TextFormatFlags.VerticalCenter);
        }
    }
}
