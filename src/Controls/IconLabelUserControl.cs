using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 底部的链接：图标加文字
    /// </summary>
    public class IconLabelUserControl : IconTitleUserControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawIcon(e.Graphics, new Rectangle(0, 0, 40, Height));
            TextRenderer.DrawText(e.Graphics, Title, Font, new Rectangle(40, 0, Width - 40, Height), ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
