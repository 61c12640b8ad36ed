using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 图标按钮：添加文件、添加文件夹、清空列表
    /// </summary>
    public class IconButtonUserControl : IconTitleUserControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawIcon(e.Graphics, new Rectangle(10, 0, 30, Height));
            TextRenderer.DrawText(e.Graphics, Title, Font, new Rectangle(40, 0, Width - 45, Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
