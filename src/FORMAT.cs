namespace PDF.MForm
{
    /// <summary>
    /// 转换类型
    /// </summary>
    public enum FORMAT
    {
        PDF2WORD,
        PDF2EXCEL,
        PDF2PPT,
        PDF2HTML,
        PDF2TXT,
        PDF2IMG,
        TEXT2PDF,
        HTML2PDF,
        EXCEL2PDF,
        DOC2PDF,
        PPT2PDF,
        IMG2PDF,
        NONE
    }
}
