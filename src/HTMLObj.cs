/*
 * Carries the output path and loaded PDF to the HTML save thread.
 */
namespace PDF.MForm
{
    public class HTMLObj
    {
        public string outPath { get; set; }
        public Aspose.Pdf.Document pdfdocument { get; set; }
    }
}
