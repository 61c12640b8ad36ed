using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using PDF.ListControls;
using PDF.MForm;
using UglyToad.PdfPig;
using Xunit;

namespace PDF.Tests
{
    /// <summary>
    /// The ten conversions, each on a five-part input (pages, sections, sheets, slides; four
    /// images), which a trial copy cuts to its first three parts.
    /// </summary>
    public class ConversionTests
    {
        private static string[] PdfPages(string path)
        {
            using (PdfDocument pdf = PdfDocument.Open(path))
                return pdf.GetPages().Select(page => string.Join(" ", page.GetWords().Select(w => w.Text))).ToArray();
        }

        private static void AssertFirstThree(string text, string part)
        {
            for (int i = 1; i <= 5; i++)
            {
                if (i <= 3)
                    Assert.Contains(part + " " + i, text);
                else
                    Assert.DoesNotContain(part + " " + i, text);
            }
        }

        [Fact]
        public void PdfToWord()
        {
            string folder;
            ListViewPlus list = Fixture.Convert("PDF", "WORD", "ALL", out folder, "five.pdf");
            Assert.Equal(Path.Combine(folder, "five.doc"), ((ItemInfomation)list.Items[0].Tag).FileFullConvertPath);
            Assert.Equal("100", list.Items[0].SubItems[4].Text);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(Path.Combine(folder, "five.doc"), false))
                AssertFirstThree(doc.MainDocumentPart.Document.Body.InnerText, "Section");
        }

        [Fact]
        public void PdfToExcel()
        {
            string folder;
            Fixture.Convert("PDF", "EXCEL", "ALL", out folder, "five.pdf");
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(Path.Combine(folder, "five.xlsx"), false))
            {
                Assert.Equal(3, doc.WorkbookPart.WorksheetParts.Count());
                AssertFirstThree(string.Join(" ", doc.WorkbookPart.WorksheetParts.Select(p => string.Join(" ",
                    p.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(c => c.InnerText)))), "Section");
            }
        }

        [Fact]
        public void PdfToPpt()
        {
            string folder;
            Fixture.Convert("PDF", "PPT", "ALL", out folder, "five.pdf");
            using (PresentationDocument doc = PresentationDocument.Open(Path.Combine(folder, "five.pptx"), false))
            {
                // The new presentation's own empty slide, then a picture of each page.
                List<SlidePart> slides = doc.PresentationPart.SlideParts.ToList();
                Assert.Equal(4, slides.Count);
                Assert.Equal(3, slides.Count(s => s.ImageParts.Count() == 1));
                using (Stream stream = slides.SelectMany(s => s.ImageParts).First().GetStream())
                using (Bitmap page = new Bitmap(stream))
                    Assert.Equal(2550, page.Width); // a Letter page at 300 dpi
            }
        }

        [Fact]
        public void PdfToHtml()
        {
            string folder;
            Fixture.Convert("PDF", "HTML", "ALL", out folder, "five.pdf");
            AssertFirstThree(File.ReadAllText(Path.Combine(folder, "five.html")), "Section");
            Assert.True(File.Exists(Path.Combine(folder, "five_files", "style.css")));
        }

        [Fact]
        public void PdfToText()
        {
            string folder;
            Fixture.Convert("PDF", "TEXT", "ALL", out folder, "five.pdf");
            AssertFirstThree(File.ReadAllText(Path.Combine(folder, "five.txt")), "Section");
        }

        [Fact]
        public void PdfToImages()
        {
            string folder;
            ListViewPlus list = Fixture.Convert("PDF", "IMG", "ALL", out folder, "five.pdf");
            Assert.Equal(Path.Combine(folder, "five1.jpg"), ((ItemInfomation)list.Items[0].Tag).FileFullConvertPath);
            for (int i = 1; i <= 3; i++)
            {
                using (Bitmap page = new Bitmap(Path.Combine(folder, "five" + i + ".jpg")))
                {
                    Assert.Equal(2550, page.Width); // a Letter page at 300 dpi
                    // Text leaves dark pixels in the page's first lines.
                    Assert.Contains(Enumerable.Range(0, page.Width), x => page.GetPixel(x, 330).GetBrightness() < 0.5);
                }
            }
            Assert.False(File.Exists(Path.Combine(folder, "five4.jpg")));
        }

        [Fact]
        public void ImagesToPdf_OnePdfOfTheFirstThreeImages()
        {
            string folder;
            string[] images = { "a.png", "b.jpg", "c.bmp", "d.gif" };
            ListViewPlus list = Fixture.Convert("IMG", "PDF", "ALL", out folder, images);
            string output = Path.Combine(folder, "d.pdf");
            Assert.Equal(output, ((ItemInfomation)list.Items[0].Tag).FileFullConvertPath);
            using (PdfDocument pdf = PdfDocument.Open(output))
            {
                Assert.Equal(3, pdf.NumberOfPages);
                for (int i = 0; i < 3; i++)
                {
                    using (Image image = Image.FromFile(Fixture.Data(images[i])))
                    {
                        UglyToad.PdfPig.Content.Page page = pdf.GetPage(i + 1);
                        Assert.Single(page.GetImages());
                        Assert.Equal(image.Width, page.Width, 1);
                        Assert.Equal(image.Height, page.Height, 1);
                    }
                }
            }
        }

        [Theory]
        [InlineData("PPT", "slides.pptx", "Slide")]
        [InlineData("EXCEL", "sheets.xlsx", "Sheet")]
        [InlineData("WORD", "sections.docx", "Section")]
        [InlineData("WORD", "sections.doc", "Section")]
        [InlineData("PPT", "slides.ppt", "Slide")]
        public void DocumentToPdf(string source, string input, string part)
        {
            string folder;
            Fixture.Convert(source, "PDF", "ALL", out folder, input);
            string[] pages = PdfPages(Path.Combine(folder, Path.GetFileNameWithoutExtension(input) + ".pdf"));
            Assert.Equal(3, pages.Length);
            AssertFirstThree(string.Join(" ", pages), part);
        }

        [Fact]
        public void PageRange_ConvertsOnlyThosePages()
        {
            string folder;
            Fixture.Convert("PDF", "TEXT", "2-2", out folder, "two.pdf");
            string text = File.ReadAllText(Path.Combine(folder, "two.txt"));
            Assert.Contains("Section 2", text);
            Assert.DoesNotContain("Section 1", text);
        }

        [Fact]
        public void GetPage_Rules()
        {
            PDFAction action = new PDFAction();
            Assert.Equal(new[] { 2, 3, 4 }, action.GetPage("2-4"));
            Assert.Equal(new[] { 6, 7, 8 }, action.GetPage("8-6"));
            Assert.Equal(new[] { 1, 2, 5, 7, 8 }, action.GetPage("1-2,5,8-7"));
            Assert.Null(action.GetPage("ALL"));
            Assert.Null(action.GetPage("5"));
        }
    }
}
