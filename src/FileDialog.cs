/*
 * Wraps one folder picker and one file picker. Each is created once and reused on every call, so
 * settings made on them carry over between calls. A cancelled folder pick returns null, and a
 * cancelled file pick returns an empty array.
 */
using System;
using System.Windows.Forms;

namespace PDF.MForm
{
    /// <summary>
    /// 文件选择窗口/文件夹选择窗口
    /// </summary>
    public class FileDialog
    {
        static FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        static OpenFileDialog openFileDialog = new OpenFileDialog();

        /// <summary>
        /// 选择文件路径对话框
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>返回路径</returns>
        public static string SelectedPath(string path)
        {

            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return folderBrowserDialog.SelectedPath;
            }
            return null;
        }


        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="fileFilter">文件过滤器</param>
        /// <returns>返回文件路径集合</returns>
        public static string[] SelectedFile(string fileFilter)
        {

            openFileDialog.Multiselect = true;
            openFileDialog.RestoreDirectory = true;
            // FilterIndex is one-based, so 2 preselects the second description/pattern pair of the
            // filter string, for example "*.png" in "Text|*.txt|Images|*.png".
            openFileDialog.FilterIndex = 2;  
            openFileDialog.Filter = fileFilter;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return openFileDialog.FileNames;
            }
            return new string[0];
        }


        /// <summary>
        /// 获取特殊文件夹，桌面，我的文档,cookies
        /// </summary>
        public static string getPath(System.Environment.SpecialFolder folder)
        {
            // Passes the enum straight through, so SpecialFolder.Desktop yields the current user's
            // desktop path.
            return Environment.GetFolderPath(folder);
        }
    }
}
