/*
 * Keeps a list of added file paths in step with the rows of a ListViewPlus. Toolbar buttons are
 * told apart by their control Name: they add picked files, add every matching file in a picked
 * folder, or clear everything. Context-menu actions arrive as strings and delete a row, open a
 * file, or show it in Explorer. Added files go through one path that skips missing files and paths
 * already listed, then records each file in both the view and the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF.ListControls;

namespace PDF.MForm
{
    /// <summary>
    /// 图标按钮动作
    /// </summary>
    public class IconButtonAction
    {
        /// <summary>
        /// ListView控件
        /// </summary>
        private ListViewPlus listView;

        /// <summary>
        /// UI主界面化
        /// </summary>
        private UIMainUserControl uiMain;

        private IconButtonUserControl iconButton;

        /// <summary>
        /// ListView控件
        /// </summary>
        public ListViewPlus ListViewPlus
        {
            set { this.listView = value; }
            get { return this.listView; }
        }

        public UIMainUserControl UIMain
        {
            set { this.uiMain = value; }
            get { return this.uiMain; }
        }

        /// <summary>
        /// 图标按钮控件
        /// </summary>
        public IconButtonUserControl IconButton
        {
            set { iconButton = value; }
            get { return iconButton; }
        }


        /// <summary>
        /// 列表添加的文件
        /// </summary>
        public List<string> lstviews = new List<string>();

        /// <summary>
        /// 右键菜单动作
        /// </summary>
        /// <param name="action">动作</param>
        /// <param name="index">行号</param>
        public void itemAction(string action, int index)
        {
            // Delete removes the path by value, so it does not need the list and the rows to share
            // positions. The row itself is removed by index.
            if (action.Equals("delete") && index >= 0)
            {
                var item = (ItemInfomation)listView.Items[index].Tag;
                lstviews.Remove(item.FileFullPath);
                listView.RemoveFile(index);
            }

            if (action.Equals("open"))
            {
                var item = (ItemInfomation)listView.Items[index].Tag;
                string srcFileName = item.FileFullPath;
                // Once a row has converted successfully, the converted output is opened instead of
                // the source file.
                if (item.Status == StatusType.ConvertSuccess)
                {
                    srcFileName = item.FileFullConvertPath;
                }
                try
                {
                    // Opens the path with its associated program. Any exception shows the
                    // not-found message.
                    System.Diagnostics.Process.Start(srcFileName);
                }
                catch
                {
                    MessageBox.Show("文件不存在！");
                }
            }

            if (action.Equals("opennDirectory"))
            {
                var item = (ItemInfomation)listView.Items[index].Tag;
                string srcFileName = item.FileFullPath;
                if (item.Status == StatusType.ConvertSuccess)
                {
                    srcFileName = item.FileFullConvertPath;
                }
                try
                {
                    // The "/select," switch opens Explorer on the containing folder with the file
                    // highlighted.
                    String path = "/select," + srcFileName;
                    System.Diagnostics.Process.Start("explorer.exe", path);
                }
                catch
                {
                    MessageBox.Show("文件夹不存在！");
                }
            }

        }

        /// <summary>
        /// 获取添加的文件
        /// </summary>
        /// <param name="fileFilter">文件过滤器</param>
        public void action(string fileFilter)
        {
            // Any button name other than these three does nothing.
            if (iconButton.Name == "addFileIconButton")
            {
                var files = FileDialog.SelectedFile(fileFilter);
                // A cancelled pick gives an empty array, so the loop below adds nothing.
                if (files != null)
                {
                    fileToFileDataEntity(files);
                }
            }
            else if (iconButton.Name == "addDirIconButton")
            {
                var dir = FileDialog.SelectedPath(null);
                if (dir != null)
                {
                    var files = GetDirToFile(dir, fileFilter);
                    if (files != null)
                    {
                        fileToFileDataEntity(files);
                    }
                }
            }
            else if (iconButton.Name == "cleanIconButton")
            {
                lstviews.Clear();
                listView.RemoveFileAll();
            }
        }

        /// <summary>
        /// 移除输入集合中的行
        /// </summary>
        /// <param name="index">删除的行目</param>
        public void removeFile(int index)
        {
            // Removes by position from both, so this relies on lstviews holding the paths in the
            // same order as the rows.
            lstviews.RemoveAt(index);
            listView.RemoveFile(index);
        }

        /// <summary>
        /// 移除全部
        /// </summary>
        public void removeFileAll()
        {

            lstviews.Clear();
            listView.RemoveFileAll();
        }

        /// <summary>
        /// 获取文件夹下所有文件
        /// </summary>
        /// <param name="baseDir">文件夹所在路径</param>
        /// <param name="fileFilter">文件类型过滤器</param>
        private string[] GetDirToFile(string baseDir, string fileFilter)
        {
            var result = new System.Collections.ArrayList();
            string[] arrayFilter = fileFilter.Split(new char[] { '|' });
            // Only the top level of baseDir is searched. A file that matches several patterns
            // comes back once per pattern, and fileToFileDataEntity drops the repeats.
            for (int i = 0; i < arrayFilter.Length; i++)
            {
                if (i % 2 == 1)
                {
                    // Only odd positions hold patterns, since the filter alternates description
                    // and pattern. A pattern such as "*.jpg;*.png" is split on ';'.
                    foreach (string pattern in arrayFilter[i].Split(';'))
                    {
                        result.AddRange(System.IO.Directory.GetFiles(baseDir, pattern));
                    }
                }
            }

            return (string[])result.ToArray(typeof(string));
        }

        /// <summary>
        /// 文件转换为文件实体类
        /// </summary>
        /// <param name="files">文件路径数组</param>
        private void fileToFileDataEntity(string[] files)
        {

            foreach (var item in files)
            {
                // Paths that no longer exist are skipped without any message.
                if (File.Exists(item))
                {
                    // Exact, case-sensitive string match against paths already added, so the same
                    // file spelled with different casing counts as new.
                    var count = lstviews.Where(p => p == item).Count();
                    if (count == 0)
                    {
                        var iteminfo = new ItemInfomation(item);
                        // Bytes are divided by 1024 twice and rounded to two places, e.g.
                        // 1,572,864 bytes gives 1.5 and then "1.5MB".
                        iteminfo.FileSize = (Math.Round(new System.IO.FileInfo(item).Length / 1024.0 / 1024, 2)).ToString() + "MB";
                        listView.ConversionPageDefaultText = "ALL";
                        listView.AddFile(iteminfo);
                        // The path is recorded only after its row is added, which keeps the list
                        // and the view in the same order for removeFile.
                        lstviews.Add(item);
                    }
                }
            }

        }
    }
}
