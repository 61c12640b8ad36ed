using System;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 输出文件夹：文本框和浏览按钮
    /// </summary>
    public class FileUserControl : UserControl
    {
        private MyTextBox addressTextBox = new MyTextBox();
        private Button browseButton = new Button();

        public FileUserControl()
        {
            addressTextBox.BorderStyle = BorderStyle.FixedSingle;
            addressTextBox.SetBounds(0, 8, 420, 24);
            browseButton.SetBounds(428, 6, 80, 28);
            browseButton.Text = "浏览";
            browseButton.Click += browseButton_Click;
            Controls.Add(addressTextBox);
            Controls.Add(browseButton);
        }

        /// <summary>
        /// 转换后文件的保存文件夹
        /// </summary>
        public string FileAddress
        {
            get { return addressTextBox.Text; }
            set { addressTextBox.Text = value; }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            string dir = FileDialog.SelectedPath(FileAddress);
            if (dir != null)
            {
                FileAddress = dir;
            }
        }
    }
}
