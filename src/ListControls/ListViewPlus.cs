using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PDF.ListControls
{
    /// <summary>
    /// 文件列表：序号、文件名、大小、页码、状态、操作
    /// </summary>
    public class ListViewPlus : ListView
    {
        public const int PAGE = 3;
        private const int STATUS = 4;
        private const int OPERATE = 5;
        private static readonly string[] BUTTONS = { null, "目录", "删除" };

        public delegate void OpenFileDelegate(int index);
        public delegate void OpenDirectoryDelegate(int index);
        public delegate void DeleteButtonDelegate(int index);

        public event OpenFileDelegate OnOpenFileButtonClicked;
        public event OpenDirectoryDelegate OnOpenDirectoryButtonClicked;
        public event DeleteButtonDelegate OnDeleteButtonClicked;

        private readonly TextBox pageEditor = new TextBox();
        private ListViewItem editItem;

        public ListViewPlus()
        {
            for (int i = 0; i < 6; i++)
            {
                Columns.Add(new ColumnHeader());
            }
            pageEditor.Visible = false;
            pageEditor.KeyDown += pageEditor_KeyDown;
            pageEditor.LostFocus += (sender, e) => EndEditPage(true);
            Controls.Add(pageEditor);
        }

        public string IndexText { get { return Columns[0].Text; } set { Columns[0].Text = value; } }
        public int IndexWidth { get { return Columns[0].Width; } set { Columns[0].Width = value; } }
        public string FileNameText { get { return Columns[1].Text; } set { Columns[1].Text = value; } }
        public int FileNameWidth { get { return Columns[1].Width; } set { Columns[1].Width = value; } }
        public string SizeText { get { return Columns[2].Text; } set { Columns[2].Text = value; } }
        public int SizeWidth { get { return Columns[2].Width; } set { Columns[2].Width = value; } }
        public string SelectPageText { get { return Columns[PAGE].Text; } set { Columns[PAGE].Text = value; } }
        public int SelectPageWidth { get { return Columns[PAGE].Width; } set { Columns[PAGE].Width = value; } }
        public string StatusText { get { return Columns[STATUS].Text; } set { Columns[STATUS].Text = value; } }
        public int StatusWidth { get { return Columns[STATUS].Width; } set { Columns[STATUS].Width = value; } }
        public string OperateText { get { return Columns[OPERATE].Text; } set { Columns[OPERATE].Text = value; } }
        public int OperateWidth { get { return Columns[OPERATE].Width; } set { Columns[OPERATE].Width = value; } }

        public Font ItemFont { get; set; }

        /// <summary>
        /// 打开按钮上的文字
        /// </summary>
        public string OpenButtonText { get; set; }

        /// <summary>
        /// 新添加的行的页码
        /// </summary>
        public string ConversionPageDefaultText { get; set; }

        public void AddFile(ItemInfomation item)
        {
            ListViewItem row = new ListViewItem(new string[] { (Items.Count + 1).ToString(), Path.GetFileName(item.FileFullPath), item.FileSize, ConversionPageDefaultText, "0", "" });
            row.Tag = item;
            Items.Add(row);
        }

        public void RemoveFile(int index)
        {
            Items.RemoveAt(index);
            for (int i = index; i < Items.Count; i++)
            {
                Items[i].Text = (i + 1).ToString();
            }
        }

        public void RemoveFileAll()
        {
            Items.Clear();
        }

        /// <summary>
        /// 设置一行的转换进度（百分比），可由工作线程调用
        /// </summary>
        public void SetStausPV(int index, int percent)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new Action<int, int>(SetStausPV), index, percent);
                return;
            }
            if (index < Items.Count)
            {
                Items[index].SubItems[STATUS].Text = percent.ToString();
                Invalidate(Items[index].Bounds);
            }
        }

        /// <summary>
        /// 单元格的位置：行的上下，列的左右
        /// </summary>
        private Rectangle CellBounds(ListViewItem item, int column)
        {
            int x = item.Bounds.X;
            for (int i = 0; i < column; i++)
            {
                x += Columns[i].Width;
            }
            return new Rectangle(x, item.Bounds.Y, Columns[column].Width, item.Bounds.Height);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Font font = ItemFont ?? Font;
            Rectangle r = CellBounds(e.Item, e.ColumnIndex);
            e.Graphics.FillRectangle(e.Item.Selected ? Brushes.AliceBlue : Brushes.White, r);
            if (e.ColumnIndex == STATUS)
            {
                bool done = ((ItemInfomation)e.Item.Tag).Status == StatusType.ConvertSuccess;
                bool failed = ((ItemInfomation)e.Item.Tag).Status == StatusType.ConvertFailed;
                int percent = 0;
                int.TryParse(e.SubItem.Text, out percent);
                percent = done ? 100 : Math.Min(percent, 100);
                Rectangle bar = new Rectangle(r.X + 6, r.Y + 4, r.Width - 12, r.Height - 8);
                e.Graphics.DrawRectangle(Pens.Silver, bar);
                using (SolidBrush fill = new SolidBrush(done ? Color.MediumSeaGreen : Color.FromArgb(54, 124, 212)))
                {
                    e.Graphics.FillRectangle(fill, bar.X + 1, bar.Y + 1, (bar.Width - 1) * percent / 100, bar.Height - 1);
                }
                TextRenderer.DrawText(e.Graphics, done ? "完成" : failed ? "失败" : percent + "%", font, bar, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (e.ColumnIndex == OPERATE)
            {
                int width = r.Width / BUTTONS.Length;
                for (int i = 0; i < BUTTONS.Length; i++)
                {
                    TextRenderer.DrawText(e.Graphics, BUTTONS[i] ?? OpenButtonText, font, new Rectangle(r.X + i * width, r.Y, width, r.Height), Color.FromArgb(54, 124, 212), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, font, r, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }
            Rectangle page = CellBounds(item, PAGE);
            Rectangle operate = CellBounds(item, OPERATE);
            if (page.Contains(e.Location))
            {
                editItem = item;
                pageEditor.Bounds = page;
                pageEditor.Text = item.SubItems[PAGE].Text;
                pageEditor.Visible = true;
                pageEditor.Focus();
            }
            else if (operate.Contains(e.Location))
            {
                int button = (e.X - operate.X) * BUTTONS.Length / operate.Width;
                if (button == 0 && OnOpenFileButtonClicked != null)
                {
                    OnOpenFileButtonClicked(item.Index);
                }
                else if (button == 1 && OnOpenDirectoryButtonClicked != null)
                {
                    OnOpenDirectoryButtonClicked(item.Index);
                }
                else if (button == 2 && OnDeleteButtonClicked != null)
                {
                    OnDeleteButtonClicked(item.Index);
                }
            }
        }

        private void pageEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                EndEditPage(e.KeyCode == Keys.Enter);
            }
        }

        /// <summary>
        /// 结束页码的编辑，save 为真时把输入的页码写入该行
        /// </summary>
        private void EndEditPage(bool save)
        {
            if (editItem == null)
            {
                return;
            }
            if (save)
            {
                editItem.SubItems[PAGE].Text = pageEditor.Text.Trim();
            }
            editItem = null;
            pageEditor.Visible = false;
        }
    }
}
