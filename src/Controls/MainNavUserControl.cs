using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 顶部导航的一项：上面是图标，下面是标题
    /// </summary>
    public class MainNavUserControl : IconTitleUserControl
    {
        private static readonly Font TitleFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

        public Color IconBackground { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(0, 20, Width, Height - 55);
            using (SolidBrush brush = new SolidBrush(IconBackground))
            {
                e.Graphics.FillRectangle(brush, box);
            }
            DrawIcon(e.Graphics, box);
            TextRenderer.DrawText(e.Graphics, Title, TitleFont, new Rectangle(0, Height - 35, Width, 30), Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
