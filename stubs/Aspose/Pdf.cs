// Stand-in for Aspose.Pdf (a paid library that is not used here): Document and its pages,
// written from what PDFAction and HTMLObj call. See README.md.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using OpenMcdf;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Aspose.Pdf
{
    /// <summary>
    /// Imitates part of Aspose.Pdf on top of PdfPig: a Document is a list of page references into
    /// opened PdfPig documents, and PDF saves copy those pages. Doc, Excel and Html saves and text
    /// extraction rebuild the text from word positions, so they keep only words grouped into lines,
    /// with no fonts, images or layout, unlike Aspose.
    /// </summary>
    public enum SaveFormat { Pdf, Doc, Excel, Html }

    public class Document
    {
        private readonly PageCollection pages = new PageCollection();

        public Document()
        {
        }

        public Document(string path)
        {
            Open(File.ReadAllBytes(path));
        }

        public Document(Stream stream)
        {
            Open(TextPdf.ReadAll(stream));
        }

        private void Open(byte[] bytes)
        {
            PdfDocument source = PdfDocument.Open(bytes);
            for (int i = 1; i <= source.NumberOfPages; i++)
                pages.List.Add(new Page { Source = source, Number = i });
        }

        public PageCollection Pages { get { return pages; } }

        public void Save(string path)
        {
            File.WriteAllBytes(path, ToPdf());
        }

        public void Save(Stream stream, SaveFormat format)
        {
            switch (format)
            {
                case SaveFormat.Pdf:
                    byte[] bytes = ToPdf();
                    stream.Write(bytes, 0, bytes.Length);
                    break;
                // This case writes a DOCX package, unlike Aspose, which writes a Word 97-2003 .doc
                // for SaveFormat.Doc and has a separate DocX value.
                case SaveFormat.Doc:
                    // A section a page, a paragraph a text line.
                    Aspose.Words.Document word = new Aspose.Words.Document();
                    word.ChildNodes.Clear();
                    foreach (Page page in pages.List)
                    {
                        Aspose.Words.Node section = new Aspose.Words.Node();
                        foreach (List<string> line in page.Lines())
                            section.Paragraphs.Add(string.Join(" ", line));
                        word.AppendChild(section);
                    }
                    word.Save(stream, Aspose.Words.SaveFormat.Docx);
                    break;
                case SaveFormat.Excel:
                    // One sheet, a row a text line, a cell a word.
                    Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
                    foreach (Page page in pages.List)
                        book.Worksheets[0].Rows.AddRange(page.Lines());
                    book.Save(stream, Aspose.Cells.SaveFormat.Xlsx);
                    break;
                default:
                    throw new NotSupportedException("Save " + format + " to a path, not a stream.");
            }
        }

        public void Save(string path, SaveFormat format)
        {
            if (format != SaveFormat.Html)
            {
                using (FileStream fs = File.Create(path))
                    Save(fs, format);
                return;
            }
            string stem = path.Substring(0, path.Length - Path.GetExtension(path).Length);
            string name = stem.Substring(stem.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>")
                .Append(WebUtility.HtmlEncode(name)).Append("</title>\n<link rel=\"stylesheet\" href=\"")
                .Append(Uri.EscapeDataString(name)).Append("_files/style.css\">\n</head>\n<body>\n");
            foreach (Page page in pages.List)
            {
                html.Append("<div class=\"page\">\n");
                foreach (List<string> line in page.Lines())
                    html.Append("<p>").Append(WebUtility.HtmlEncode(string.Join(" ", line))).Append("</p>\n");
                html.Append("</div>\n");
            }
            html.Append("</body>\n</html>\n");
            Directory.CreateDirectory(stem + "_files");
            File.WriteAllText(path, html.ToString());
            // Written last: PDFAction.pdf2html waits for style.css as the sign the save is done.
            File.WriteAllText(Path.Combine(stem + "_files", "style.css"),
                "body { background: #eee; font-family: sans-serif; }\n" +
                ".page { background: #fff; margin: 1em auto; padding: 2em; max-width: 50em; }\n" +
                "p { margin: 0.2em 0; }\n");
        }

        private byte[] ToPdf()
        {
            using (PdfDocumentBuilder builder = new PdfDocumentBuilder())
            {
                foreach (Page page in pages.List)
                    builder.AddPage(page.Source, page.Number);
                return builder.Build();
            }
        }
    }

    public class Page
    {
        internal PdfDocument Source;
        internal int Number;

        /// <summary>The page's words, grouped into lines by baseline, top to bottom.</summary>
        internal List<List<string>> Lines()
        {
            List<List<Word>> lines = new List<List<Word>>();
            double lineY = 0;
            foreach (Word word in Source.GetPage(Number).GetWords().OrderByDescending(Baseline))
            {
                double y = Baseline(word);
                // A word joins the current line when its first-letter baseline lies within 40% of
                // its box height, and at least 1 pt, of the baseline that started the line. With
                // 10 pt high words the limit is 4, so baselines 700 and 697 share a line and 690
                // starts a new one.
                if (lines.Count == 0 || Math.Abs(y - lineY) > Math.Max(1.0, word.BoundingBox.Height * 0.4))
                {
                    lines.Add(new List<Word>());
                    lineY = y;
                }
                lines[lines.Count - 1].Add(word);
            }
            return lines.Select(line => line.OrderBy(w => w.BoundingBox.Left)
                    .Select(w => new string(w.Text.Where(c => !char.IsControl(c) && !char.IsWhiteSpace(c)).ToArray()))
                    .Where(s => s.Length > 0).ToList())
                .Where(line => line.Count > 0).ToList();
        }

        private static double Baseline(Word word)
        {
            return word.Letters[0].StartBaseLine.Y;
        }
    }

    public class PageCollection
    {
        internal List<Page> List = new List<Page>();

        public Page this[int index] { get { return List[index - 1]; } }

        public int Count { get { return List.Count; } }

        public void Add(Page page)
        {
            List.Add(new Page { Source = page.Source, Number = page.Number });
        }

        public void Add(PageCollection pages)
        {
            foreach (Page page in pages.List.ToList())
                Add(page);
        }

        public void Delete()
        {
            List.Clear();
        }

        public void Delete(int[] pageNumbers)
        {
            for (int i = List.Count; i >= 1; i--)
            {
                if (Array.IndexOf(pageNumbers, i) >= 0)
                    List.RemoveAt(i - 1);
            }
        }
    }

    /// <summary>
    /// Lays text out as Helvetica lines on A4 pages: each section starts a page, long paragraphs
    /// wrap. Used by the Words and Cells stand-ins to save as PDF; the Slides stand-in uses its
    /// character and wrapping rules, and all of them read streams through ReadAll and the .doc and
    /// .ppt compound files through CompoundStream.
    /// </summary>
    internal class TextPdf
    {
        private const double FontSize = 11, Leading = 14, Margin = 56;
        // Beyond printable ASCII, the characters PdfPig 0.1.16 writes right with Helvetica.
        private const string Extra = "¡¢£¤¥§¨ª«¯´¶·¸º»¿ÆØßæøıŁłŒœƒˆˇ˘˙˚˛˜˝–—‘’‚“”„†‡•…‰‹›⁄ﬁﬂ";
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private readonly PdfDocumentBuilder.AddedFont font;
        private PdfPageBuilder page;

        private TextPdf()
        {
            font = builder.AddStandard14Font(Standard14Font.Helvetica);
        }

        internal static byte[] Write(IEnumerable<IEnumerable<string>> sections)
        {
            TextPdf pdf = new TextPdf();
            foreach (IEnumerable<string> section in sections)
            {
                pdf.page = pdf.builder.AddPage(PageSize.A4);
                double top = pdf.page.PageSize.Top - Margin, y = top;
                foreach (string paragraph in section)
                {
                    foreach (string line in Wrap(pdf.page, pdf.font, Safe(paragraph), FontSize, pdf.page.PageSize.Width - 2 * Margin))
                    {
                        if (y < Margin)
                        {
                            pdf.page = pdf.builder.AddPage(PageSize.A4);
                            y = top;
                        }
                        if (line.Length > 0)
                            pdf.page.AddText(line, FontSize, new PdfPoint(Margin, y), pdf.font);
                        y -= Leading;
                    }
                }
            }
            if (pdf.page == null)
                pdf.builder.AddPage(PageSize.A4);
            using (pdf.builder)
                return pdf.builder.Build();
        }

        /// <summary>The whole of a stream, read from its start.</summary>
        internal static byte[] ReadAll(Stream stream)
        {
            if (stream.CanSeek)
                stream.Position = 0;
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// The named stream of a compound file (Word's .doc, PowerPoint's .ppt), or null when the
        /// file does not start with the compound-file signature.
        /// </summary>
        internal static byte[] CompoundStream(byte[] file, string name)
        {
            byte[] signature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };
            if (file.Length < signature.Length || !file.Take(signature.Length).SequenceEqual(signature))
                return null;
            using (RootStorage root = RootStorage.Open(new MemoryStream(file)))
            using (CfbStream stream = root.OpenStream(name))
                return ReadAll(stream);
        }

        /// <summary>
        /// Keeps what Helvetica can show; a tab becomes a space, an accented letter loses its
        /// accent if that helps, any other character becomes '?'.
        /// </summary>
        internal static string Safe(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                char plain = chars[i].ToString().Normalize(NormalizationForm.FormD)[0];
                chars[i] = chars[i] == '\t' || chars[i] == '\v' ? ' ' : Shows(chars[i]) ? chars[i] : Shows(plain) ? plain : '?';
            }
            return new string(chars);
        }

        private static bool Shows(char c)
        {
            return (c >= ' ' && c <= '~') || Extra.IndexOf(c) >= 0;
        }

        /// <summary>Breaks a paragraph at spaces so that each line fits the width.</summary>
        internal static IEnumerable<string> Wrap(PdfPageBuilder page, PdfDocumentBuilder.AddedFont font, string text, double size, double width)
        {
            string line = "";
            foreach (string word in text.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (Width(page, font, candidate, size) <= width)
                {
                    line = candidate;
                    continue;
                }
                if (line.Length > 0)
                    yield return line;
                line = word;
                // A word wider than the line is cut where it fills the line.
                while (line.Length > 1 && Width(page, font, line, size) > width)
                {
                    int n = 1;
                    while (Width(page, font, line.Substring(0, n + 1), size) <= width)
                        n++;
                    yield return line.Substring(0, n);
                    line = line.Substring(n);
                }
            }
            yield return line;
        }

        private static double Width(PdfPageBuilder page, PdfDocumentBuilder.AddedFont font, string text, double size)
        {
            IReadOnlyList<Letter> letters = page.MeasureText(text, size, new PdfPoint(0, 0), font);
            return letters.Count == 0 ? 0 : letters[letters.Count - 1].EndBaseLine.X - letters[0].StartBaseLine.X;
        }
    }
}

namespace Aspose.Pdf.Devices
{
    public class Resolution
    {
        internal readonly int Value;

        public Resolution(int value)
        {
            Value = value;
        }
    }

    public class JpegDevice
    {
        private readonly Resolution resolution;
        private readonly int quality;

        public JpegDevice(Resolution resolution, int quality)
        {
            this.resolution = resolution;
            this.quality = quality;
        }

        public void Process(Page page, Stream output)
        {
            byte[] jpeg = Render(page);
            output.Write(jpeg, 0, jpeg.Length);
        }

        public void Process(Page page, string outputPath)
        {
            File.WriteAllBytes(outputPath, Render(page));
        }

        /// <summary>Saves the page alone to a temporary PDF and renders it with pdftoppm.</summary>
        private byte[] Render(Page page)
        {
            string tmp = Path.Combine(Path.GetTempPath(), "aspose-" + Guid.NewGuid().ToString("N"));
            try
            {
                Document single = new Document();
                single.Pages.Add(page);
                single.Save(tmp + ".pdf");
                // Renders by starting the pdftoppm program, which must be on the PATH, and throws
                // IOException on a nonzero exit code, unlike Aspose, which renders the page inside
                // its own library.
                ProcessStartInfo info = new ProcessStartInfo("pdftoppm", string.Format(
                    "-jpeg -jpegopt quality={0} -r {1} -singlefile \"{2}.pdf\" \"{2}\"", quality, resolution.Value, tmp));
                info.UseShellExecute = false;
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                        throw new IOException("pdftoppm failed with exit code " + process.ExitCode);
                }
                return File.ReadAllBytes(tmp + ".jpg");
            }
            finally
            {
                File.Delete(tmp + ".pdf");
                File.Delete(tmp + ".jpg");
            }
        }
    }
}

namespace Aspose.Pdf.Facades
{
    public class PdfExtractor
    {
        private readonly Document document;
        private string text = "";
        private Encoding encoding = Encoding.UTF8;

        public PdfExtractor(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// This stub stores ExtractTextMode but never reads it, unlike Aspose, which uses it to
        /// choose between its text extraction modes.
        /// </summary>
        public int ExtractTextMode { get; set; }
        public int StartPage { get; set; }
        public int EndPage { get; set; }

        /// <summary>Takes the text of pages StartPage..EndPage (all when unset), a line a text line.</summary>
        public void ExtractText(Encoding encoding)
        {
            this.encoding = encoding;
            int last = EndPage > 0 ? EndPage : document.Pages.Count;
            StringBuilder sb = new StringBuilder();
            for (int i = Math.Max(1, StartPage); i <= last; i++)
            {
                foreach (List<string> line in document.Pages[i].Lines())
                    sb.Append(string.Join(" ", line)).Append(Environment.NewLine);
            }
            text = sb.ToString();
        }

        public void GetText(Stream output)
        {
            byte[] bytes = encoding.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace Aspose.Pdf.Generator
{
    public enum ImageFileType { Jpeg, Gif, Bmp, Png, Tiff }

    public class Pdf
    {
        private readonly Sections sections = new Sections();

        public Sections Sections { get { return sections; } }

        /// <summary>A page per section, its images stacked top down at their set size.</summary>
        public void Save(string path)
        {
            using (PdfDocumentBuilder builder = new PdfDocumentBuilder())
            {
                foreach (Section section in sections.List)
                {
                    double width = 0, height = 0;
                    foreach (Image image in section.Paragraphs.List)
                    {
                        width = Math.Max(width, image.ImageWidth);
                        height += image.ImageHeight;
                    }
                    PdfPageBuilder page = width > 0 && height > 0 ? builder.AddPage(width, height) : builder.AddPage(PageSize.A4);
                    foreach (Image image in section.Paragraphs.List)
                    {
                        height -= image.ImageHeight;
                        PdfRectangle place = new PdfRectangle(0, height, image.ImageWidth, height + image.ImageHeight);
                        byte[] bytes = File.ReadAllBytes(image.ImageInfo.File);
                        if (image.ImageInfo.ImageFileType == ImageFileType.Jpeg)
                            page.AddJpeg(bytes, place);
                        else if (image.ImageInfo.ImageFileType == ImageFileType.Png)
                            page.AddPng(bytes, place);
                        else
                            page.AddPng(ToPng(bytes), place);
                    }
                }
                File.WriteAllBytes(path, builder.Build());
            }
        }

        private static byte[] ToPng(byte[] bytes)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(new MemoryStream(bytes)))
            {
                MemoryStream png = new MemoryStream();
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }
    }

    public class Sections
    {
        internal List<Section> List = new List<Section>();

        public Section Add()
        {
            Section section = new Section();
            List.Add(section);
            return section;
        }
    }

    public class Section
    {
        private readonly Paragraphs paragraphs = new Paragraphs();

        public Paragraphs Paragraphs { get { return paragraphs; } }
    }

    public class Paragraphs
    {
        internal List<Image> List = new List<Image>();

        public void Add(Image image)
        {
            List.Add(image);
        }
    }

    public class Image
    {
        private readonly ImageInfo imageInfo = new ImageInfo();

        public Image(Section section)
        {
        }

        public float ImageWidth { get; set; }
        public float ImageHeight { get; set; }
        public ImageInfo ImageInfo { get { return imageInfo; } }
    }

    public class ImageInfo
    {
        public string File { get; set; }
        public ImageFileType ImageFileType { get; set; }
    }
}
