namespace PDF.ListControls
{
    /// <summary>
    /// 列表中一行所对应的文件
    /// </summary>
    public class ItemInfomation
    {
        public ItemInfomation(string path)
        {
            FileFullPath = path;
        }

        public string FileFullPath { get; set; }

        public string FileFullConvertPath { get; set; }

        public string FileSize { get; set; }

        public StatusType Status { get; set; }
    }
}
