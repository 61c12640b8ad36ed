using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 开始转换按钮，转换时（禁用）显示为灰色
    /// </summary>
    public class ButtonStartUserControl : IconTitleUserControl
    {
        private static readonly Font TitleFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

        public ButtonStartUserControl()
        {
            Title = "开始转换";
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Enabled)
            {
                using (SolidBrush gray = new SolidBrush(Color.FromArgb(160, Color.Gray)))
                {
                    e.Graphics.FillRectangle(gray, ClientRectangle);
                }
            }
            TextRenderer.DrawText(e.Graphics, Title, TitleFont, ClientRectangle, Enabled ? Color.White : Color.Gainsboro, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
