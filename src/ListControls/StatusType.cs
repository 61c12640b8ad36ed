namespace PDF.ListControls
{
    /// <summary>
    /// 文件的转换状态
    /// </summary>
    public enum StatusType
    {
        Wait,
        ConvertIng,
        ConvertSuccess,
        ConvertFailed
    }
}
